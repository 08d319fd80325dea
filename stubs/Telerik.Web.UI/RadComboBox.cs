// Stand-in for Telerik's RadComboBox (commercial library, not available): a drop-down <select> whose items and selection live in ViewState, with an optional auto-postback SelectedIndexChanged.
using System;
using System.Collections.Generic;

namespace Telerik.Web.UI
{
    public class RadComboBox : SelectControl<RadComboBoxItem, RadComboBoxItemCollection>
    {
        /// <summary>The empty first option makes "nothing selected" something a browser can post.</summary>
        protected override bool HasEmptyOption { get { return true; } }

        protected override int Rows { get { return 0; } }

        /// <summary>The selected item, or null when the empty first option is chosen.</summary>
        public RadComboBoxItem SelectedItem { get { return SelectedItemOrNull; } }

        /// <summary>"" when nothing is selected; setting a value that no item has selects nothing.</summary>
        public string SelectedValue
        {
            get { return SelectedItem == null ? "" : SelectedItem.Value; }
            set { ItemList.Select(Items, ItemList.IndexOfValue(Items, value)); }
        }

        /// <summary>The selected item's text; setting it selects the first item with that text (or nothing).</summary>
        public string Text
        {
            get { return SelectedItem == null ? "" : SelectedItem.Text; }
            set { ItemList.Select(Items, string.IsNullOrEmpty(value) ? -1 : Items.FindIndex(i => i.Text == value)); }
        }

        /// <summary>The selected item's position, or -1 when nothing is selected; setting it selects that item.</summary>
        public int SelectedIndex
        {
            get { return ItemList.SelectedIndex(Items); }
            set { ItemList.Select(Items, value); }
        }

        public void ClearSelection() { ItemList.Select(Items, -1); }

        public void ClearCheckedItems() { ClearSelection(); }

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(SelectedIndexChangedKey, value); }
            remove { Events.RemoveHandler(SelectedIndexChangedKey, value); }
        }

        public override void RaisePostDataChangedEvent()
        {
            var handler = (RadComboBoxSelectedIndexChangedEventHandler)Events[SelectedIndexChangedKey];
            if (handler != null) handler(this, new RadComboBoxSelectedIndexChangedEventArgs());
        }
    }

    public class RadComboBoxItem : ControlItem { }

    public class RadComboBoxItemCollection : List<RadComboBoxItem> { }

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs { }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);
}
