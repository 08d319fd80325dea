// Stand-in for Telerik's RadListBox (commercial library, not available): a 10-row <select> whose items and selection live in ViewState, with an optional auto-postback SelectedIndexChanged.
using System;
using System.Collections.Generic;

namespace Telerik.Web.UI
{
    public class RadListBox : SelectControl<RadListBoxItem, RadListBoxItemCollection>
    {
        protected override bool HasEmptyOption { get { return false; } }

        protected override int Rows { get { return 10; } }

        /// <summary>"" when nothing is selected.</summary>
        public string SelectedValue
        {
            get { return SelectedItemOrNull == null ? "" : SelectedItemOrNull.Value; }
        }

        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(SelectedIndexChangedKey, value); }
            remove { Events.RemoveHandler(SelectedIndexChangedKey, value); }
        }

        public override void RaisePostDataChangedEvent()
        {
            var handler = (EventHandler)Events[SelectedIndexChangedKey];
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class RadListBoxItem : ControlItem { }

    public class RadListBoxItemCollection : List<RadListBoxItem> { }
}
