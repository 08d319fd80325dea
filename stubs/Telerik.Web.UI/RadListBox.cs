// Stand-in for Telerik's RadListBox (commercial library, not available): a 10-row <select> whose items and selection live in ViewState, with an optional auto-postback SelectedIndexChanged.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadListBox : WebControl, IPostBackDataHandler
    {
        private static readonly object SelectedIndexChangedKey = new object();
        private readonly RadListBoxItemCollection _items = new RadListBoxItemCollection();

        public RadListBox() : base(HtmlTextWriterTag.Select) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadListBoxItemCollection Items { get { return _items; } }

        public bool AutoPostBack { get; set; }

        /// <summary>"" when nothing is selected.</summary>
        public string SelectedValue
        {
            get { int i = ItemList.SelectedIndex(_items); return i < 0 ? "" : _items[i].Value; }
        }

        public event EventHandler SelectedIndexChanged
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

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index = ItemList.IndexOfValue(_items, postCollection[postDataKey]);
            if (index < 0 || index == ItemList.SelectedIndex(_items)) return false;
            ItemList.Select(_items, index);
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            var handler = (EventHandler)Events[SelectedIndexChangedKey];
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Size, "10");
            if (AutoPostBack && Page != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ItemList.RenderOptions(writer, _items);
        }
    }

    public class RadListBoxItem : ControlItem { }

    public class RadListBoxItemCollection : List<RadListBoxItem> { }
}
