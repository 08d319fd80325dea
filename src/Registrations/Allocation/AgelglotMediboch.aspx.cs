/*
 * Records and edits entries that link a staff member from cbxAgelgaySim with a start and end date,
 * a choice from rbxMedebAyinet, a cbxAgelglotDirsha value, a note, and a set of checked categories
 * from cbListYetemedebubetAgelglot. The first request fills the staff combo, the list of stored
 * entries and the category checkboxes. Picking a stored entry loads its fields, converts its dates
 * with ChangeToEthiopian, re-checks its stored categories and switches to update mode. Save and
 * update both send the field map from MeedebegnaAgelglotData and the checked-category table from
 * AgelgayYetemedebubet. Before either write, AreDatesTruth must find the start date before the end
 * date. Update first calls RemoveFromAllocations for an id that has a stored record.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.Administrator;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;
using System.Globalization;

namespace ZENNORIA.Registrations.Allocation
{
    public partial class AgelglotMediboch : BasePage
    {
        /// <summary>
        /// Everything here runs only on the first request. On postbacks the combo, list and
        /// checkboxes keep what they already hold, and refilling them would reset the user's
        /// selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSave();
                LoaAgelgayInformation();
                FillMedebegnaAgelgayListBox();
                LoadAgelglotSimoch();
            }
        }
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
        /// Each item's value is column 0, the id that the selection and update handlers convert to
        /// an int.
        /// </summary>
        private void FillMedebegnaAgelgayListBox()
        {
            ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController DAO =new ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController(); 
            DataTable dt = DAO.LoadMedebegnaAgelgayInformation();
            RegistrationControllers.HumanResourceControllers.AgelgayInformationController objCPCAgelgay = new RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            lbxMediboch.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem Item = new ListItem();
                Item.Value = dt.Rows[i].ItemArray[0].ToString();
                // The visible text is column 2, a space, then column 1. For example, a row with
                // "A" in column 2 and "B" in column 1 shows as "A B".
                Item.Text = dt.Rows[i].ItemArray[2].ToString() + " " + dt.Rows[i].ItemArray[1].ToString();
                lbxMediboch.Items.Add(Item);
            }
        }
        /// <summary>
        /// Appends to cbxAgelgaySim without clearing it first. It is safe only because it runs
        /// once, on the first request. Column 1 is the shown text and column 0 is the value sent as
        /// Agelgay_Name.
        /// </summary>
        private void LoaAgelgayInformation()
        {
            RegistrationControllers.HumanResourceControllers.AgelgayInformationController DAO =new RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = DAO.LoadAgelgayInformation();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Turns the checked categories into a two-column table of strings, Name_Id from the item
        /// value and Name from its text, in list order. For example, checking items with values 3
        /// and 5 gives two rows. With nothing checked, the table still has both columns but no
        /// rows.
        /// </summary>
        private DataTable AgelgayYetemedebubet()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name_Id");
            dt.Columns.Add("Name");
            for (int i = 0; i < cbListYetemedebubetAgelglot.Items.Count; i++)
            {
                if (cbListYetemedebubetAgelglot.Items[i].Selected == true)
                {
                    dt.Rows.Add(
                        cbListYetemedebubetAgelglot.Items[i].Value,
                        cbListYetemedebubetAgelglot.Items[i].Text
                        );
                }
            }
            return dt;
        }
        private int selectedCount()
        {
            int cbListCount = 0;
            for (int i = 0; i < cbListYetemedebubetAgelglot.Items.Count; i++)
            {
                if (cbListYetemedebubetAgelglot.Items[i].Selected == true)
                {
                    cbListCount++;
                }
            }
            return cbListCount;
        }
        /// <summary>
        /// Resets every input, including the category checks, and returns to save mode. The
        /// lbxMediboch selection is not cleared, so a later MeedebegnaAgelglotData call still
        /// carries its Id.
        /// </summary>
        private void ClearComponents()
        {
            rbxMedebAyinet.ClearSelection();
            cbxAgelgaySim.ClearSelection();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            cbListYetemedebubetAgelglot.ClearSelection();
            cbxAgelglotDirsha.ClearSelection();
            txtNote.Text = string.Empty;
            RenderSave();
        }
        /// <summary>
        /// The checkbox list is cleared and refilled only when the query returns rows. An empty
        /// result leaves any existing items in place. Column 0 is each item's value, which stored
        /// category values are matched against.
        /// </summary>
        private void LoadAgelglotSimoch()
        {
            ZENNORIA.LookUpControllers.AgelelglotMedibController DAO =new ZENNORIA.LookUpControllers.AgelelglotMedibController();
            DataTable dt = DAO.LoadAgelglotMedibData();
            if (dt.Rows.Count > 0)
            {
                cbListYetemedebubetAgelglot.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbListYetemedebubetAgelglot.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Each optional input that is empty or unselected maps to null instead of an empty string,
        /// so the controller gets a null for missing data. The keys are fixed strings the
        /// controller reads, including "Stare_Date" as spelled.
        /// </summary>
        private Dictionary<string, string> MeedebegnaAgelglotData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(rbxMedebAyinet.SelectedValue))
                data.Add("Medeb_Ayinet", rbxMedebAyinet.SelectedValue);
            else
                data.Add("Medeb_Ayinet", null);
            if (!string.IsNullOrEmpty(cbxAgelgaySim.SelectedValue))
                data.Add("Agelgay_Name", cbxAgelgaySim.SelectedValue);
            else
                data.Add("Agelgay_Name", null);
            if (!string.IsNullOrEmpty(txtStartDate.Text))
                data.Add("Stare_Date", txtStartDate.Text);
            else
                data.Add("Stare_Date", null);
            if (!string.IsNullOrEmpty(txtEndDate.Text))
                data.Add("End_Date", txtEndDate.Text);
            else
                data.Add("End_Date", null);
            if (!string.IsNullOrEmpty(cbxAgelglotDirsha.SelectedValue))
                data.Add("Agelglot_Dirsha", cbxAgelglotDirsha.SelectedValue);
            else
                data.Add("Agelglot_Dirsha", null);
            if (!string.IsNullOrEmpty(txtNote.Text))
                data.Add("Description", txtNote.Text);
            else
                data.Add("Description", null);
            // Id is added raw: it is the list selection, or an empty string in save mode when
            // nothing is selected.
            data.Add("Id", lbxMediboch.SelectedValue);
            return data;
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Save and update both need a staff member and both dates, since the date comparison
            // throws on an empty date.
            if (cbxAgelgaySim.SelectedValue != "" && txtStartDate.Text != "" && txtEndDate.Text != "")
            {
                if (AreDatesTruth(txtStartDate.Text, txtEndDate.Text))
                {
                    ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController DAO = new ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController(); 
                    if (DAO.SaveMedebegnaAgelgayData(MeedebegnaAgelglotData(), AgelgayYetemedebubet()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // ClearComponents also returns to save mode, and refilling the list makes
                        // the new entry appear.
                        ClearComponents();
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
                    RadNotification1.Text = "ያስገቡት ቀን ከዕውነት የራቀ ነው";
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




        /// <summary>
        /// Passes each date string through DateConverter.ConvertToGregorian, parses the result with
        /// the en-US culture, formats it back to text and converts it again. The check is strictly
        /// less-than, so an equal start and end return false and are rejected as an impossible
        /// range. A converted string that DateTime.Parse cannot read throws out of this method.
        /// </summary>
        private bool AreDatesTruth(string date1, string date2)
        {
            ZENNORIA.Supporting_Tools.DateConverter dv = new ZENNORIA.Supporting_Tools.DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            if (
                Convert.ToDateTime(DateTime.Parse(dv.ConvertToGregorian(date1),culture).ToString()) <
                    Convert.ToDateTime(DateTime.Parse(dv.ConvertToGregorian(date2),culture).ToString())
                    )
                return true;
            else
                return false;
        }
        /// <summary>
        /// Null or empty input gives an empty string. Other input is parsed with Convert.ToDateTime
        /// under the current culture, formatted as month/day/year, and handed to
        /// ConvertToEthiopian2. Any exception along the way returns null instead of propagating, so
        /// a bad stored date does not stop the selection handler.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if ((date == null) || (date.Equals("")))
                    return "";
                else
                {
                    ZENNORIA.Supporting_Tools.DateConverter dv = new ZENNORIA.Supporting_Tools.DateConverter();
                    string dt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dv.ConvertToEthiopian2(dt);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The checks nest in this order: an entry must be selected, the staff member and both
        /// dates must be filled, and the dates must pass AreDatesTruth. Only then is anything
        /// written.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lbxMediboch.SelectedValue != "")
            {
                if (cbxAgelgaySim.SelectedValue != "" && txtStartDate.Text != "" && txtEndDate.Text != "")
                {
                    if (AreDatesTruth(txtStartDate.Text, txtEndDate.Text))
                    {
                        ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController DAO = new ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController(); 
                        // The id comes from the selected list item's value. Its stored record is
                        // loaded so that RemoveFromAllocations is called only when a record for
                        // that id exists. The removal is a separate call made before
                        // UpdateMedebegnaAgelgayData writes the fields and the checked-category
                        // table.
                        int id = Convert.ToInt32(lbxMediboch.SelectedValue);
                        DataTable dt = DAO.LoaMedebegnaAgelgayInformation(id);
                        if (dt.Rows.Count > 0)
                        {
                            DAO.RemoveFromAllocations(id);
                        }
                        if (DAO.UpdateMedebegnaAgelgayData(MeedebegnaAgelglotData(), AgelgayYetemedebubet()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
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
                        RadNotification1.Text = "ያስገቡት ቀን ከዕውነት የራቀ ነው";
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
        /// <summary>
        /// Assumes the selected id returns at least one row, and reads only the first. Each field
        /// is filled from a fixed column position, 1 through 6. The two dates go through
        /// ChangeToEthiopian.
        /// </summary>
        protected void lbxMediboch_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController DAO = new ZENNORIA.AllocationControllers.MedebegnaZewotirAllocationController(); 
            DataTable dt = DAO.LoaMedebegnaAgelgayInformation(Convert.ToInt32(lbxMediboch.SelectedValue));
            // Unlike the other fields, the radio choice is set only when the stored value is
            // non-empty. An empty value leaves the previous selection in place.
            if (dt.Rows[0].ItemArray[1].ToString() != "")
                rbxMedebAyinet.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
            if (dt.Rows[0].ItemArray[2].ToString() != "")
                cbxAgelgaySim.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
            else
                cbxAgelgaySim.ClearSelection();
            if (dt.Rows[0].ItemArray[3].ToString() != "")
                txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[3].ToString());
            else
                txtStartDate.Text = string.Empty;
            if (dt.Rows[0].ItemArray[4].ToString() != "")
                txtEndDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());
            else
                txtEndDate.Text = string.Empty;
            if (dt.Rows[0].ItemArray[5].ToString() != "")
                cbxAgelglotDirsha.SelectedValue = dt.Rows[0].ItemArray[5].ToString();
            else
                cbxAgelglotDirsha.ClearSelection();
            if (dt.Rows[0].ItemArray[6].ToString() != "")
                txtNote.Text = dt.Rows[0].ItemArray[6].ToString();
            else
                txtNote.Text = string.Empty;
            // midData holds the categories stored for this entry, with the category value in
            // column 1. medibList is a fresh copy of the full category list, used to size the
            // clearing loop below.
            DataTable midData = DAO.LoadMidebData(Convert.ToInt32(lbxMediboch.SelectedValue));
            ZENNORIA.LookUpControllers.AgelelglotMedibController DAO1 = new ZENNORIA.LookUpControllers.AgelelglotMedibController();
            DataTable medibList = DAO1.LoadAgelglotMedibData();

            // Shows the selected id, the number of stored categories and the number of available
            // categories as an Ok notification.
            RadNotification1.Text = "Medib Id= "+lbxMediboch.SelectedValue + " No Medbs=  " + midData.Rows.Count + " No of Medib Names= " + medibList.Rows.Count;
            RadNotification1.ContentIcon = "Ok";
            RadNotification1.Show();            

            // Unchecks boxes by position up to the size of the fresh category query. This relies
            // on cbListYetemedebubetAgelglot holding at least that many items, as it does when it
            // was filled on the first request from the same, unchanged data.
            for (int j = 0; j < medibList.Rows.Count; j++)
            {
                cbListYetemedebubetAgelglot.Items[j].Selected = false; // clear all selections
            } 
            // select the items already selected and stored in the database
            if (midData.Rows.Count > 0)
            {
                for (int i = 0; i < midData.Rows.Count; i++)
                {
                    // A stored category value selects the checkbox with the same value. A stored
                    // value with no matching checkbox selects nothing.
                    ListItem storedItem = cbListYetemedebubetAgelglot.Items.FindByValue(midData.Rows[i].ItemArray[1].ToString());
                    if (storedItem != null)
                    {
                        storedItem.Selected = true;
                    }
                }
            }
            // Switches to update mode so the loaded entry is edited rather than saved again.
            RenderUpdate();
        }
        /// <summary>
        /// Leaves this page for the AgelglotZerf lookup page. Response.Redirect ends the current
        /// response, so any unsaved input here is lost.
        /// </summary>
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/AgelglotZerf.aspx");
        }
    }
}
