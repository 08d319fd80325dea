/*
 * Declares the controls of a page with gender, date, note and list-box inputs, a Telerik report
 * viewer and several buttons. Page_Load and the list box's selection handler both have empty
 * bodies, so this class itself loads, saves and shows no data. It derives directly from
 * System.Web.UI.Page rather than from BasePage.
 */
using System;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public class SerachAgelgayInformation : System.Web.UI.Page
    {
        /// <summary>
        /// These protected fields are matched by name to control IDs in the markup, and ASP.NET
        /// assigns the controls to them when it builds the page, so each name must stay in step
        /// with its control.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.RadioButtonList rbxAgelgayGender;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox txtCurrentAvailableDayes0;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.Web.UI.RadComboBox cbxAgelglotZerfe;
        protected System.Web.UI.WebControls.Label Label64;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.Image image3;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtNote;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.Image image1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.ListBox lbxAnnualLeaveInformation;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected Telerik.ReportViewer.WebForms.ReportViewer rvAnnualLeaveLetter;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Button btnClose;
        protected System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;

        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void lbxAnnualLeaveInformation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
