// Stand-in for Telerik's RadToolTip (commercial library, not available): a container whose Title and child controls are visible only in the request in which Show() was called (hidden, but present and posting back, otherwise).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(false), PersistChildren(true)]
    public class RadToolTip : WebControl
    {
        private bool _shown;

        public RadToolTip() : base(HtmlTextWriterTag.Div) { }

        public string Title
        {
            get { return (string)ViewState["Title"] ?? ""; }
            set { ViewState["Title"] = value; }
        }

        public void Show() { _shown = true; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, _shown ? "block" : "none");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (_shown && Title.Length > 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Strong);
                writer.WriteEncodedText(Title);
                writer.RenderEndTag();
            }
            base.RenderContents(writer);
        }
    }
}
