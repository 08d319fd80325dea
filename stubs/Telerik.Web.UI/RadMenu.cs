// Stand-in for Telerik's RadMenu (commercial library, not available): nested <ul> lists of links, the item tree (as trimmed by code) kept in ViewState.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadMenu : WebControl
    {
        private readonly RadMenuItemCollection _items = new RadMenuItemCollection();

        public RadMenu() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get { return _items; } }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), SaveTree(_items));
        }

        /// <summary>The saved tree replaces the one the markup built, so removals made on an earlier request stay.</summary>
        protected override void LoadViewState(object savedState)
        {
            var state = (Pair)savedState;
            base.LoadViewState(state.First);
            LoadTree(_items, (object[])state.Second);
        }

        private static object[] SaveTree(RadMenuItemCollection items)
        {
            var saved = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
                saved[i] = new object[] { items[i].Text, items[i].NavigateUrl, SaveTree(items[i].Items) };
            return saved;
        }

        private static void LoadTree(RadMenuItemCollection items, object[] saved)
        {
            items.Clear();
            foreach (object[] s in saved)
            {
                var item = new RadMenuItem { Text = (string)s[0], NavigateUrl = (string)s[1] };
                LoadTree(item.Items, (object[])s[2]);
                items.Add(item);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Render(writer, _items);
        }

        private void Render(HtmlTextWriter writer, RadMenuItemCollection items)
        {
            if (items.Count == 0) return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (RadMenuItem item in items)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (item.NavigateUrl.Length > 0)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveUrl(item.NavigateUrl));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                }
                else writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(item.Text);
                writer.RenderEndTag();
                Render(writer, item.Items);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    [ParseChildren(true)]
    public class RadMenuItem
    {
        private string _text = "";
        private string _navigateUrl = "";
        private readonly RadMenuItemCollection _items = new RadMenuItemCollection();

        public string Text { get { return _text; } set { _text = value ?? ""; } }
        public string NavigateUrl { get { return _navigateUrl; } set { _navigateUrl = value ?? ""; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get { return _items; } }
    }

    public class RadMenuItemCollection : List<RadMenuItem> { }
}
