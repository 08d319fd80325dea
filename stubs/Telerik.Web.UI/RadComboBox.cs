// Stand-in for Telerik's RadComboBox (commercial library, not available): a <select> whose items and selection live in ViewState, with an optional auto-postback SelectedIndexChanged.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        private static readonly object SelectedIndexChangedKey = new object();
        private readonly RadComboBoxItemCollection _items = new RadComboBoxItemCollection();

        public RadComboBox() : base(HtmlTextWriterTag.Select) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items { get { return _items; } }

        public bool AutoPostBack { get; set; }

        /// <summary>The selected item, or null when the empty first option is chosen.</summary>
        public RadComboBoxItem SelectedItem
        {
            get { int i = ItemList.SelectedIndex(_items); return i < 0 ? null : _items[i]; }
        }

        /// <summary>"" when nothing is selected; setting a value that no item has selects nothing.</summary>
        public string SelectedValue
        {
            get { return SelectedItem == null ? "" : SelectedItem.Value; }
            set { ItemList.Select(_items, ItemList.IndexOfValue(_items, value)); }
        }

        /// <summary>The selected item's text; setting it selects the first item with that text (or nothing).</summary>
        public string Text
        {
            get { return SelectedItem == null ? "" : SelectedItem.Text; }
            set { ItemList.Select(_items, string.IsNullOrEmpty(value) ? -1 : _items.FindIndex(i => i.Text == value)); }
        }

        public void ClearSelection() { ItemList.Select(_items, -1); }

        public void ClearCheckedItems() { ClearSelection(); }

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(SelectedIndexChangedKey, value); }
            remove { Events.RemoveHandler(SelectedIndexChangedKey, value); }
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
            if (index == ItemList.SelectedIndex(_items)) return false;
            ItemList.Select(_items, index);
            return index >= 0;
        }

        public void RaisePostDataChangedEvent()
        {
            var handler = (RadComboBoxSelectedIndexChangedEventHandler)Events[SelectedIndexChangedKey];
            if (handler != null) handler(this, new RadComboBoxSelectedIndexChangedEventArgs());
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack && Page != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The empty first option makes "nothing selected" something a browser can post.
            ItemList.RenderOption(writer, "", "", false);
            ItemList.RenderOptions(writer, _items);
        }
    }

    public class RadComboBoxItem : ControlItem { }

    public class RadComboBoxItemCollection : List<RadComboBoxItem> { }

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs { }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);
}
