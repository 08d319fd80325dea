// Stand-in for Telerik's ControlItem (commercial library, not available): the Text/Value item of RadComboBox and RadListBox, plus the <select> helpers both use.
using System.Collections.Generic;
using System.Web.UI;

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
}
