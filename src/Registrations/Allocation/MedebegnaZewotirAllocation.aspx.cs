/*
 * Records and edits allocation entries on a single page. On the first request the page fills
 * cbxAgelgaySim from AgelgayInformationController and lbxMediboch from
 * MedebegnaZewotirAllocationController. Save and update both send the same two inputs to
 * MedebegnaZewotirAllocationController: a dictionary of form values and a table of the checked
 * cbListYetemedebubetAgelglot items. A RadNotification then shows the outcome. The selected
 * lbxMediboch value serves as the record key for updates, and RenderSave and RenderUpdate each
 * leave just one of the two action buttons enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Administrator;

namespace ZENNORIA.Registrations.Allocation
{
    public class MedebegnaZewotirAllocation : BasePage
    {
        /// <summary>
        /// These protected fields are matched by name to control IDs in the page markup, and
        /// ASP.NET assigns the controls to them when it builds the page, so a renamed field needs
        /// its control renamed too.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Label6;
        protected Telerik.Web.UI.RadComboBox cbxAgelgaySim;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.Image image3;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.Image image1;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.CheckBoxList cbListYetemedebubetAgelglot;
        protected System.Web.UI.WebControls.Label Label4;
        protected Telerik.Web.UI.RadComboBox cbxAgelglotDirsha;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtNote;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxMediboch;
        protected Telerik.Web.UI.RadNotification RadNotification1;
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. LoaAgelgayInformation only appends to the combo
            // and never clears it, so calling it on postbacks too could list the same entries
            // twice.
            if (!IsPostBack)
            {
                RenderSave();
                LoaAgelgayInformation();
                FillMedebegnaAgelgayListBox();
            }

        }

        /// <summary>
        /// Save mode lets new records be saved and blocks updates. ClearComponents and a successful
        /// update both return the page to this state.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }
        /// <summary>
        /// The list box is cleared before it is refilled, so this can run after every save or
        /// update without duplicating entries. Each row gives column 0 as the item value and column
        /// 1 as its text, and any earlier selection is lost.
        /// </summary>
        private void FillMedebegnaAgelgayListBox()
        {
            MedebegnaZewotirAllocationController medebegnaAgelgayController = new MedebegnaZewotirAllocationController();

            DataTable medebegnaAgelgayList = medebegnaAgelgayController.LoadMedebegnaAgelgayInformation();
            lbxMediboch.Items.Clear();
            for (int i = 0; i < medebegnaAgelgayList.Rows.Count; ++i)
            {
                ListItem lstAgelgayItem = new ListItem();
                lstAgelgayItem.Value = medebegnaAgelgayList.Rows[i].ItemArray[0].ToString();
                lstAgelgayItem.Text = medebegnaAgelgayList.Rows[i].ItemArray[1].ToString();
                lbxMediboch.Items.Add(lstAgelgayItem);

            }
        }

        /// <summary>
        /// Column 0 becomes the item value and column 1 its display text. With zero rows the combo
        /// is left as it was.
        /// </summary>
        private void LoaAgelgayInformation()
        {
            AgelgayInformationController _AgelgayInformation = new AgelgayInformationController();
            DataTable _AgelgayName = _AgelgayInformation.LoadAgelgayInformation();
            if (_AgelgayName.Rows.Count > 0)
            {
                for (int i = 0; i < _AgelgayName.Rows.Count; ++i)
                {
                    Telerik.Web.UI.RadComboBoxItem cbxItem = new Telerik.Web.UI.RadComboBoxItem();
                    cbxItem.Text = _AgelgayName.Rows[i].ItemArray[1].ToString();
                    cbxItem.Value = _AgelgayName.Rows[i].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(cbxItem);

                }
            }
        }

        /// <summary>
        /// Builds a table with the columns Name_Id and Name, holding one row per checked item in
        /// list order. With nothing checked it returns the empty two-column table, and save and
        /// update send that as it is.
        /// </summary>
        private DataTable  AgelgayYetemedebubet()
        { 

            DataTable Yetemedebubet = new DataTable();

            Yetemedebubet.Columns.Add("Name_Id");
            Yetemedebubet.Columns.Add("Name");

            for (int i = 0; i < cbListYetemedebubetAgelglot.Items.Count; ++i)
            {
                if (cbListYetemedebubetAgelglot.Items[i].Selected)
                {
                    Yetemedebubet.Rows.Add(
                        cbListYetemedebubetAgelglot.Items[i].Value,
                        cbListYetemedebubetAgelglot.Items[i].Text
                        );
                }
            }
            return Yetemedebubet;
        }
        /// <summary>
        /// Uses the same Selected test as AgelgayYetemedebubet, so within one request the count
        /// equals that table's row count.
        /// </summary>
        private int selectedCount()
        {
            int selected = 0;
            for (int i = 0; i < cbListYetemedebubetAgelglot.Items.Count; ++i)
            {
                if (cbListYetemedebubetAgelglot.Items[i].Selected)
                {
                    selected = selected + 1;
                }
            }

            return selected;
        }

        /// <summary>
        /// Resets the entry fields and the checked items and returns the page to save mode. The
        /// lbxMediboch selection is left untouched, so its value still reaches
        /// MeedebegnaAgelglotData afterwards.
        /// </summary>
        private void ClearComponents()
        {
            cbxAgelgaySim.ClearSelection();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            cbListYetemedebubetAgelglot.ClearSelection();
            cbxAgelglotDirsha.ClearSelection();
            txtNote.Text = string.Empty;
            RenderSave(); 
        }

        /// <summary>
        /// Keys here are what the controller reads, including the spelling "Stare_Date".
        /// An empty duty point is sent if none is chosen.
        /// </summary>
        private Dictionary<string, string> MeedebegnaAgelglotData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>(); ;

            data.Add("Agelgay_Name", cbxAgelgaySim.SelectedValue);
            data.Add("Stare_Date", txtStartDate.Text);
            data.Add("End_Date", txtEndDate.Text);
            data.Add("Agelglot_Dirsha", cbxAgelglotDirsha.SelectedItem != null ? cbxAgelglotDirsha.SelectedItem.Text : "");

            data.Add("Description", txtNote.Text);
            // ListBox.SelectedValue is an empty string when no item is selected, so a save made
            // without a list selection sends an empty Id.
            data.Add("Id", lbxMediboch.SelectedValue);
            return data;
        }


        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only the combo value and the end date are required here; every other field is sent
            // as typed.
            if (cbxAgelgaySim.SelectedValue != "" & txtEndDate.Text != "")
            {
                MedebegnaZewotirAllocationController medebegnaAgelgayController = new MedebegnaZewotirAllocationController();
                // The controller's bool result alone decides which notification appears. On either
                // outcome the entry fields keep their values.
                if (medebegnaAgelgayController.SaveMedebegnaAgelgayData(MeedebegnaAgelglotData(),AgelgayYetemedebubet()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();

                    // Rebuilds the note from the names of the checked items. Each pass puts a
                    // newline in front of the whole text and then appends one name, so checked
                    // items A and B turn "T=" into a newline plus "T=A", and then into two
                    // newlines plus "T=AB".
                    txtNote.Text = "T=";
                    DataTable Yetemedebubet = AgelgayYetemedebubet();
                    for (int i = 0; i < Yetemedebubet.Rows.Count; i++)
                    {
                        txtNote.Text = "\n" + txtNote.Text + Yetemedebubet.Rows[i].ItemArray[1].ToString();
                    }
                   
          
                    FillMedebegnaAgelgayListBox();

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
                RadNotification1.Text = "መረጃው አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxMedebegnaAgelglot_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns an empty string for null or empty input and null when parsing or conversion
        /// throws, so a caller can tell a missing date from an unreadable one. A date of 5 March
        /// 2016 is formatted with the MM/dd/yyyy pattern (03, 05, 2016) before it is passed to
        /// ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if ((date == null || date.Equals("")))
                    return "";
                Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
                string sDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(sDate);
            }
            catch (Exception)
            {
                return null;
            }
        }


        protected void btnUpdate_Click(object sender, EventArgs e)
        {

            // An update needs a record chosen in lbxMediboch. Its value is parsed by
            // Convert.ToInt32 further down, which throws on non-numeric text.
            if (lbxMediboch.SelectedValue !="")
            {
                // Update requires the combo value and the start date, whereas save checks the end
                // date.
                if (cbxAgelgaySim.SelectedValue != "" & txtStartDate.Text != "")
                {
                    MedebegnaZewotirAllocationController medebegnaAgelgayController = new MedebegnaZewotirAllocationController();

                    int alloctationId=Convert.ToInt32(lbxMediboch.SelectedValue);
                    // An empty result skips RemoveFromAllocations, but the update call below still
                    // runs.
                    DataTable medebegna = medebegnaAgelgayController.LoaMedebegnaAgelgayInformation(alloctationId);
                    // Existing service links for this allocation are removed before the update
                    // writes the new checked set, so unchecked services do not linger. The removal
                    // goes in the update's own write, so a failed update keeps the services.
                    if (medebegna.Rows.Count > 0)
                    {
                        medebegnaAgelgayController.RemoveFromAllocations(alloctationId);
                    }
                    // The dictionary's Id entry carries the same lbxMediboch value that was parsed
                    // into alloctationId, so the update targets the record looked up above.
                    if (medebegnaAgelgayController.UpdateMedebegnaAgelgayData(MeedebegnaAgelglotData(), AgelgayYetemedebubet()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // The list is reloaded before the form is cleared. ClearComponents already
                        // switches back to save mode, and the following call sets the same state
                        // again.
                        FillMedebegnaAgelgayListBox();
                        ClearComponents();
                        RenderSave();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = " አልተሻሻለም፣ መረጃው አልተሟላም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void cbListYetemedebubetAgelglot_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void lbxMediboch_SelectedIndexChanged(object sender, EventArgs e)
        {
            MedebegnaZewotirAllocationController medebegnaAgelgayController = new MedebegnaZewotirAllocationController();
        }
    }
}
