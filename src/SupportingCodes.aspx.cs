/*
 * Page with no logic of its own; inheriting BasePage adds the login redirect.
 */
using System;

namespace ZENNORIA
{
    public partial class SupportingCodes : Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
