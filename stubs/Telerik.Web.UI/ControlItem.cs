// Stand-in for Telerik's ControlItem (commercial library, not available): the Text/Value item of RadComboBox and RadListBox, plus the <select> control both are.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class ControlItem
    {
        private string _text = "";
        private string _value = "";

        public string Text { get { return _text; } set { _text = value ?? ""; } }
        public string Value { get { return _value; } set { _value = value ?? ""; } }

        internal bool IsSelected;
    }

    /// <summary>Single selection over a list of items, its view state, and its &lt;option&gt; rendering.</summary>
    internal static class ItemList
    {
        internal static int SelectedIndex<T>(List<T> items) where T : ControlItem
        {
            return items.FindIndex(i => i.IsSelected);
        }

        /// <summary>Selects the item at index alone; -1 selects nothing.</summary>
        internal static void Select<T>(List<T> items, int index) where T : ControlItem
        {
            for (int i = 0; i < items.Count; i++) items[i].IsSelected = i == index;
        }

        internal static int IndexOfValue<T>(List<T> items, string value) where T : ControlItem
        {
            return string.IsNullOrEmpty(value) ? -1 : items.FindIndex(i => i.Value == value);
        }

        internal static object Save<T>(List<T> items) where T : ControlItem
        {
            var texts = new string[items.Count];
            var values = new string[items.Count];
            for (int i = 0; i < items.Count; i++) { texts[i] = items[i].Text; values[i] = items[i].Value; }
            return new object[] { texts, values, SelectedIndex(items) };
        }

        internal static void Load<T>(List<T> items, object state) where T : ControlItem, new()
        {
            var saved = (object[])state;
            var texts = (string[])saved[0];
            var values = (string[])saved[1];
            items.Clear();
            for (int i = 0; i < texts.Length; i++) items.Add(new T { Text = texts[i], Value = values[i] });
            Select(items, (int)saved[2]);
        }

        /// <summary>Writes one &lt;option&gt; on one line, as ASP.NET's own list controls do.</summary>
        internal static void RenderOption(HtmlTextWriter writer, string value, string text, bool selected)
        {
            writer.WriteBeginTag("option");
            if (selected) writer.WriteAttribute("selected", "selected");
            writer.WriteAttribute("value", value, true);
            writer.Write(HtmlTextWriter.TagRightChar);
            writer.WriteEncodedText(text);
            writer.WriteEndTag("option");
            writer.WriteLine();
        }

        internal static void RenderOptions<T>(HtmlTextWriter writer, List<T> items) where T : ControlItem
        {
            foreach (T item in items) RenderOption(writer, item.Value, item.Text, item.IsSelected);
        }
    }

    /// <summary>A &lt;select&gt; whose items and single selection live in ViewState; a changed selection raises the
    /// control's SelectedIndexChanged, with a postback on change when AutoPostBack is set.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public abstract class SelectControl<TItem, TCollection> : WebControl, IPostBackDataHandler
        where TItem : ControlItem, new() where TCollection : List<TItem>, new()
    {
        protected static readonly object SelectedIndexChangedKey = new object();
        private readonly TCollection _items = new TCollection();

        protected SelectControl() : base(HtmlTextWriterTag.Select) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TCollection Items { get { return _items; } }

        public bool AutoPostBack { get; set; }

        /// <summary>True: an empty first option lets the user choose nothing.</summary>
        protected abstract bool HasEmptyOption { get; }

        /// <summary>The rows shown; 0 renders a drop-down.</summary>
        protected abstract int Rows { get; }

        protected TItem SelectedItemOrNull
        {
            get { int i = ItemList.SelectedIndex(_items); return i < 0 ? null : _items[i]; }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), ItemList.Save(_items));
        }

        protected override void LoadViewState(object savedState)
        {
            var state = (Pair)savedState;
            base.LoadViewState(state.First);
            ItemList.Load(_items, state.Second);
        }

        /// <summary>Selects the posted item; the change event is raised only when a different item was chosen.</summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index = ItemList.IndexOfValue(_items, postCollection[postDataKey]);
            if (index == ItemList.SelectedIndex(_items) || (index < 0 && !HasEmptyOption)) return false;
            ItemList.Select(_items, index);
            return index >= 0;
        }

        public abstract void RaisePostDataChangedEvent();

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (Rows > 0) writer.AddAttribute(HtmlTextWriterAttribute.Size, Rows.ToString());
            if (AutoPostBack && Page != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (HasEmptyOption) ItemList.RenderOption(writer, "", "", false);
            ItemList.RenderOptions(writer, _items);
        }
    }
}
