// Stand-in for Telerik's RadTextBox (commercial library, not available): an <input>/<textarea> whose Text comes from post data and ViewState (a password is never echoed back or kept).
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum InputMode { SingleLine, MultiLine, Password }

    public class RadTextBox : WebControl, IPostBackDataHandler
    {
        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public InputMode TextMode
        {
            get { return (InputMode?)ViewState["TextMode"] ?? InputMode.SingleLine; }
            set { ViewState["TextMode"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return TextMode == InputMode.MultiLine ? HtmlTextWriterTag.Textarea : HtmlTextWriterTag.Input; }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Text = postCollection[postDataKey];
            // Returning false means no change is ever reported; Telerik's RadTextBox raises
            // TextChanged when the posted text differs from the old text.
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override object SaveViewState()
        {
            if (TextMode == InputMode.Password) ViewState.Remove("Text");
            return base.SaveViewState();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (TextMode != InputMode.MultiLine)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, TextMode == InputMode.Password ? "password" : "text");
                if (TextMode == InputMode.SingleLine) writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (TextMode != InputMode.MultiLine) return;
            writer.Write("\n");   // a browser drops one newline right after <textarea>; WriteLine would indent the text
            writer.WriteEncodedText(Text);
        }
    }
}
