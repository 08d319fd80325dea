/*
 * Code-behind with an empty page load, so the form's declared controls receive no data or handlers
 * from this code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

 using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.AssetControllers;
using Telerik.Web.UI;


namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class ShiyachSitotaEqawoch : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
