/*
 * Default page code-behind: derives from Administrator.BasePage, with an empty load handler.
 */
using System;

namespace ZENNORIA
{
    public partial class _Default : Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
