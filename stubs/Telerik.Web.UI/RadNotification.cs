// Stand-in for Telerik's RadNotification (commercial library, not available): a box showing its Text only in the request in which Show() was called.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadNotification : WebControl
    {
        private bool _shown;

        public RadNotification() : base(HtmlTextWriterTag.Div) { }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        /// <summary>The icon name ("Ok", "Deny", "Info"); rendered as a class name.</summary>
        public string ContentIcon
        {
            get { return (string)ViewState["ContentIcon"] ?? ""; }
            set { ViewState["ContentIcon"] = value; }
        }

        public void Show() { _shown = true; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("RadNotification " + ContentIcon).Trim());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, _shown ? "block" : "none");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (_shown) writer.WriteEncodedText(Text);
        }
    }
}
