/*
 * Lets a user record and edit entries kept by NiwayeMebeaController. On first load the page turns
 * on Save mode, enables the txtKirstnaSim box and fills lbxMebeaInformation from
 * LoadMebeaInformation. Picking a list item loads its row into the form and switches to Update
 * mode. Save and Update both collect the form into a string dictionary through MebeaData and pass
 * it to the controller. When the write succeeds, the form is cleared and the list is reloaded. The
 * Save/Update button pair acts as the page's mode flag, and ClearComponents always puts it back to
 * Save. Every outcome is reported through RadNotification1 with an Ok or Deny icon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENNORIA.FinancialControllers;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Finances
{
    public class NiwayeMebea : ZENNORIA.Administrator.BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label dpPayementDate0;
        protected System.Web.UI.WebControls.TextBox txtEntrance_Date;
        protected System.Web.UI.WebControls.Image imgStartDate;
        protected System.Web.UI.WebControls.Label cbxIncomeType;
        protected Telerik.Web.UI.RadComboBox cbxMebeaType;
        protected System.Web.UI.WebControls.Label txtKirstnaSm0;
        protected System.Web.UI.WebControls.TextBox txtMebeaName;
        protected System.Web.UI.WebControls.Label lblKirstnaSm;
        protected System.Web.UI.WebControls.TextBox txtKirstnaSim;
        protected System.Web.UI.WebControls.Label lblAamount;
        protected System.Web.UI.WebControls.TextBox txtIncomeAmount;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxMebeaInformation;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Setup runs only on the first request, so postback handlers see the values the user
            // entered instead of freshly reset controls.
            if (!IsPostBack)
            {

                RenderSave();
                RenderKirstnaSim();
                FillMebeaListBox();        

            }
        }
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;

        }
        /// <summary>
        /// Keeps the label shown but locks the txtKirstnaSim box. Any text already in the box is
        /// not cleared here.
        /// </summary>
        private void RenderKirstnaSimNon()
        {
            lblKirstnaSm.Visible = true;
            txtKirstnaSim.Enabled = false;

        }
        /// <summary>
        /// Reverses RenderKirstnaSimNon by enabling the box again. It also sets Visible, which
        /// RenderKirstnaSimNon does not change.
        /// </summary>
        private void RenderKirstnaSim()
        {
            lblKirstnaSm.Visible = true;
            txtKirstnaSim.Visible = true;
            txtKirstnaSim.Enabled = true;
        
        }
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }
        /// <summary>
        /// Each row becomes one list item: column 0 is the value, which the selection handler later
        /// parses as an int id, and column 1 is the display text. Clear sits inside the row-count
        /// check, so an empty table leaves the list as it was.
        /// </summary>
        private void FillMebeaListBox()
        {
            NiwayeMebeaController NMC = new NiwayeMebeaController();
            DataTable dt = NMC.LoadMebeaInformation();
            if (dt.Rows.Count > 0)
            {

                lbxMebeaInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    lbxMebeaInformation.Items.Add(item);

                }
            }
        }
        /// <summary>
        /// Resets every input, including the type combo, and restores Save mode and an editable
        /// txtKirstnaSim box. The list selection is not touched, so MebeaData still reads its Id.
        /// </summary>
        private void ClearComponents()
        {
            txtEntrance_Date.Text = string.Empty;
            cbxMebeaType.ClearSelection();
            txtMebeaName.Text = string.Empty;
            txtKirstnaSim.Text = string.Empty;
            txtIncomeAmount.Text = string.Empty;
            txtDescription.Text = string.Empty;
            RenderSave();
            RenderKirstnaSim();

        }
        /// <summary>
        /// Null or empty input returns an empty string. Otherwise the stored value is parsed with
        /// Convert.ToDateTime, reformatted as MM/dd/yyyy and passed to
        /// DateConverter.ConvertToEthiopian2. For example, a value that parses to 5 March 2015
        /// becomes "03/05/2015" before the conversion.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            DateConverter DC = new DateConverter();
            string date1 = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return DC.ConvertToEthiopian2(date1);

        }
        /// <summary>
        /// The keys are the names the controller's SavaMebea and UpdateMebea receive. Id is the
        /// list's selected value, which is an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> MebeaData()
        {
            Dictionary<string, string> MebeaDataInformation = new Dictionary<string, string>();
            MebeaDataInformation.Add("Date",txtEntrance_Date.Text);
            MebeaDataInformation.Add("Gebi_Type", cbxMebeaType.SelectedValue);
            MebeaDataInformation.Add("Mebea_Name", txtMebeaName.Text);
            MebeaDataInformation.Add("Kirstina_Sim", txtKirstnaSim.Text);
            MebeaDataInformation.Add("Amount", txtIncomeAmount.Text);
            MebeaDataInformation.Add("Description", txtDescription.Text);
            MebeaDataInformation.Add("Id", lbxMebeaInformation.SelectedValue);
            return MebeaDataInformation;

        }
        /// <summary>
        /// When the selected type's text equals the one fixed literal below, the txtKirstnaSim box
        /// is locked. Any other type makes it editable again.
        /// </summary>
        protected void cbxMebeaType_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (((ControlItem)cbxMebeaType.SelectedItem).Text == "ያልታወቀ")
            {
                RenderKirstnaSimNon();
            }
            else
                RenderKirstnaSim();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        /// <summary>
        /// Only date, type and name are required; amount, txtKirstnaSim and description may be
        /// blank. After a successful save the form is cleared and the list is reloaded so the new
        /// entry appears. A failed save keeps the input so the user can try again.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtEntrance_Date.Text != "" && cbxMebeaType.SelectedValue != "" && txtMebeaName.Text != "")
            {
                NiwayeMebeaController NMC = new NiwayeMebeaController();
                if (NMC.SavaMebea(MebeaData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    ClearComponents();
                    RenderSave();
                    FillMebeaListBox();

                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተመዘገበም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }
            }
            else
            {
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();

            }
        }
        /// <summary>
        /// Uses the same required fields as Save. The row to change is identified by the Id that
        /// MebeaData reads from the list selection. Only RenderUpdate enables the Update button,
        /// and only the list selection handler calls it.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (txtEntrance_Date.Text != "" && cbxMebeaType.SelectedValue != "" && txtMebeaName.Text != "")
            {
                NiwayeMebeaController NMC = new NiwayeMebeaController();
                if (NMC.UpdateMebea(MebeaData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    ClearComponents();
                    RenderSave();
                    FillMebeaListBox();

                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }
            }
            else
            {
                RadNotification1.Text = "አልተሻሻለም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();


            }
        }
        /// <summary>
        /// Convert.ToInt32 throws FormatException if the selected value is empty or not numeric.
        /// The returned row's columns are read by position: 1 date, 2 type value, 3 name, 4
        /// txtKirstnaSim, 5 amount, 6 description. If no row comes back, the form and the mode stay
        /// as they were.
        /// </summary>
        protected void lbxLiyuLiyuGebiwoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(lbxMebeaInformation.SelectedValue);
            NiwayeMebeaController NMC = new NiwayeMebeaController();
            DataTable dt = NMC.LoadMebeaInformation(id);

            if (dt.Rows.Count > 0)
            {
                txtEntrance_Date.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[1].ToString());
                // Setting SelectedValue in code does not raise the combo's SelectedIndexChanged
                // event. Because of that, the lock state of the txtKirstnaSim box is not
                // recalculated for the loaded type.
                cbxMebeaType.SelectedValue = dt.Rows[0].ItemArray[2].ToString();

                txtMebeaName.Text = dt.Rows[0].ItemArray[3].ToString();
                txtKirstnaSim.Text = dt.Rows[0].ItemArray[4].ToString();
                txtIncomeAmount.Text = dt.Rows[0].ItemArray[5].ToString();
                txtDescription.Text = dt.Rows[0].ItemArray[6].ToString();
                RenderUpdate();

            }

        }
        
    }
}
