// Stand-in for Telerik's RadTabStrip (commercial library, not available): tabs rendered as postback links; a click selects the tab and the same page of the RadMultiPage named by MultiPageID.
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : WebControl, IPostBackEventHandler
    {
        private readonly RadTabCollection _tabs;

        public RadTabStrip() : base(HtmlTextWriterTag.Div) { _tabs = new RadTabCollection(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTabCollection Tabs { get { return _tabs; } }

        public string MultiPageID { get; set; }

        /// <summary>Index of the selected tab (0 at first); -1 for none.</summary>
        public int SelectedIndex
        {
            // When unset this gives 0, so the first tab starts out selected; Telerik's RadTabStrip
            // gives -1, meaning no tab is selected, until one is chosen.
            get { return (int?)ViewState["SelectedIndex"] ?? 0; }
            set { ViewState["SelectedIndex"] = value; }
        }

        /// <summary>The first tab with that Value, or null.</summary>
        public RadTab FindTabByValue(string value)
        {
            foreach (RadTab tab in _tabs) if (tab.Value == value) return tab;
            return null;
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            int index = int.Parse(eventArgument);
            SelectedIndex = index;
            var multiPage = string.IsNullOrEmpty(MultiPageID) ? null : NamingContainer.FindControl(MultiPageID) as RadMultiPage;
            if (multiPage != null) multiPage.SelectedIndex = index;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < _tabs.Count; i++)
            {
                if (i > 0) writer.Write(" | ");
                bool selected = i == SelectedIndex;
                if (selected) writer.RenderBeginTag(HtmlTextWriterTag.Strong);
                // Every tab here is a postback link; Telerik's RadTabStrip switches tabs, and the
                // view of the linked multipage, in the browser unless AutoPostBack is set.
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(_tabs[i].Text);
                writer.RenderEndTag();
                if (selected) writer.RenderEndTag();
            }
        }
    }

    public class RadTab
    {
        private string _text = "";
        private string _value = "";
        private bool _selected;   // only until the tab is added to a strip
        internal RadTabStrip Owner;

        public string Text { get { return _text; } set { _text = value ?? ""; } }
        public string Value { get { return _value; } set { _value = value ?? ""; } }

        /// <summary>Setting true makes this tab the strip's selected tab.</summary>
        public bool Selected
        {
            get { return Owner == null ? _selected : Owner.SelectedIndex == Owner.Tabs.IndexOf(this); }
            set
            {
                if (Owner == null) _selected = value;
                else if (value) Owner.SelectedIndex = Owner.Tabs.IndexOf(this);
                else if (Selected) Owner.SelectedIndex = -1;
            }
        }
    }

    public class RadTabCollection : Collection<RadTab>
    {
        private readonly RadTabStrip _owner;

        internal RadTabCollection(RadTabStrip owner) { _owner = owner; }

        protected override void InsertItem(int index, RadTab item)
        {
            bool selected = item.Selected;
            base.InsertItem(index, item);
            item.Owner = _owner;
            if (selected) _owner.SelectedIndex = index;
        }
    }
}
