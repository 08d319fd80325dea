// Stand-in for Telerik's RadMultiPage and RadPageView (commercial library, not available): all page views are rendered, only the selected one visible, so every input in them posts back.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public RadMultiPage() : base(HtmlTextWriterTag.Div) { }

        /// <summary>Index among the RadPageView children of the visible one (0 at first).</summary>
        public int SelectedIndex
        {
            get { return (int?)ViewState["SelectedIndex"] ?? 0; }
            set { ViewState["SelectedIndex"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int index = 0;
            foreach (Control child in Controls)
            {
                var view = child as RadPageView;
                if (view != null) view.Hidden = index++ != SelectedIndex;
                child.RenderControl(writer);
            }
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPageView : WebControl
    {
        internal bool Hidden;

        public RadPageView() : base(HtmlTextWriterTag.Div) { }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (Hidden) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }
    }
}
