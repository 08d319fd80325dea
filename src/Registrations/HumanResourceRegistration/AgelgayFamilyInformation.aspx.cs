/*
 * Records family members of a person chosen from a combo box: a list box shows existing family
 * entries, and one form both creates new entries and edits the selected one. On the first request
 * Page_Load fills the person combo, the relationship, education level and Metedaderia combos, and
 * the family list from the controllers. Picking a list entry loads its row into the form and
 * switches to update mode. Save and Update check the same required fields, pass the
 * AgelgayFamilyData dictionary to AgelgayInformationController, report through RadNotification1
 * and reload the list. Birth dates are shown in Ethiopian form through DateConverter.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.RegistrationController;
using System.Data;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Administrator;
using Telerik.Web.UI;
namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayFamilyInformation : BasePage
    {
        /// <summary>
        /// These steps run only on the first request, and the combos and the list are filled before
        /// any selection handler sets values on them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderFamilySave();
                ViewState["Id"] = "";
                LoadAgelgayFamilyAndReference();
                FillFamilyListBox();
                LoadAskualaYetimhrtDerejawoch();
                LoadAgelgayRelationship();
                LoadMetedaderia();
                RenderFamilySave();
            }
        }
        protected void btnClearFamily_Click(object sender, EventArgs e)
        {
            ClearFamilyComponents();
        }
        /// <summary>
        /// Every input is reset, including the person and relationship combos, but the list
        /// selection and the Save/Update mode are not, so clearing while in update mode leaves
        /// Update enabled.
        /// </summary>
        private void ClearFamilyComponents()
        {
            cbxAgelgayFullName.ClearSelection();
            cbxFamilyRelationship.ClearSelection();
            txtFamilyFirstName.Text = String.Empty;
            txtFamilyMiddleName.Text = String.Empty;
            txtFamilyLastName.Text = String.Empty;
            txtFamilyKirstinaSim.Text = String.Empty;
            rbxFamilyGender.ClearSelection();
            dpFamBirthDate.Text = String.Empty;
            cbxFamilyEducationLevel.SelectedValue = String.Empty;
            cbxFamilyMetedaderya.ClearSelection();
            txtFamilyDescription.Text = String.Empty;
        }
        
        /// <summary>
        /// Column 1 of each row becomes the item text and column 0 its value. The items are cleared
        /// first, so an empty table leaves the combo empty.
        /// </summary>
        private void LoadAskualaYetimhrtDerejawoch()
        {
            AkualaTemehrtDerejawochContrroller temhrtDerejawochContrroller = new AkualaTemehrtDerejawochContrroller();
            DataTable dtTemhrtDerejawoch = temhrtDerejawochContrroller.LoadAskualaTemhrtDerejawochData();
            cbxFamilyEducationLevel.Items.Clear();
            if (dtTemhrtDerejawoch.Rows.Count > 0)
            {
                for (int i = 0; i < dtTemhrtDerejawoch.Rows.Count; i++)
                {
                    RadComboBoxItem li = new RadComboBoxItem();
                    li.Text = dtTemhrtDerejawoch.Rows[i].ItemArray[1].ToString();
                    li.Value = dtTemhrtDerejawoch.Rows[i].ItemArray[0].ToString();
                    cbxFamilyEducationLevel.Items.Add(li);
                }
            }
        }
        /// <summary>
        /// Save mode enables only Save; update mode, set when a family entry is picked, enables
        /// only Update.
        /// </summary>
        private void RenderFamilySave()
        {
            btnSaveFamily.Enabled = true;
            btnUpdateFamily.Enabled = false;
        }
        private void RenderFamilyUpdate()
        {
            btnSaveFamily.Enabled = false;
            btnUpdateFamily.Enabled = true;
        }
        /// <summary>
        /// Same pattern as the education level loader, for relationship types.
        /// </summary>
        private void LoadAgelgayRelationship()
        {
            FamilyRelationshipController cont = new FamilyRelationshipController();
            DataTable dtRelationship = cont.LoadFamilyRelationshipData();
            cbxFamilyRelationship.Items.Clear();
            if (dtRelationship.Rows.Count > 0)
            {
                for (int i = 0; i < dtRelationship.Rows.Count; i++)
                {
                    RadComboBoxItem li = new RadComboBoxItem();
                    li.Text = dtRelationship.Rows[i].ItemArray[1].ToString();
                    li.Value = dtRelationship.Rows[i].ItemArray[0].ToString();
                    cbxFamilyRelationship.Items.Add(li);
                }
            }
        }
        /// <summary>
        /// Same pattern again, for the Metedaderia combo.
        /// </summary>
        private void LoadMetedaderia()
        {
            MetedaderiaController cont = new MetedaderiaController();
            DataTable dtMetedaderia = cont.LoadMetedaderiaData();
            cbxFamilyMetedaderya.Items.Clear();
            if (dtMetedaderia.Rows.Count > 0)
            {
                for (int i = 0; i < dtMetedaderia.Rows.Count; i++)
                {
                    RadComboBoxItem li = new RadComboBoxItem();
                    li.Text = dtMetedaderia.Rows[i].ItemArray[1].ToString();
                    li.Value = dtMetedaderia.Rows[i].ItemArray[0].ToString();
                    cbxFamilyMetedaderya.Items.Add(li);
                }
            }
        }
        /// <summary>
        /// Every empty selection or text box is stored as null rather than an empty string, so the
        /// controller receives null for each unset field.
        /// </summary>
        private Dictionary<string, string> AgelgayFamilyData()
        {
            Dictionary<string, string> dd = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(cbxAgelgayFullName.SelectedValue))
                dd.Add("Agelgay_Name", cbxAgelgayFullName.SelectedValue);
            else
                dd.Add("Agelgay_Name", null);

            if (!String.IsNullOrEmpty(cbxFamilyRelationship.SelectedValue))
                dd.Add("Relation_Ship", cbxFamilyRelationship.SelectedValue);
            else
                dd.Add("Relation_Ship", null);

            //Set First Name
            if (!String.IsNullOrEmpty(txtFamilyFirstName.Text))
                dd.Add("Family_First_Name", txtFamilyFirstName.Text);
            else
                dd.Add("Family_First_Name", null);

            //Set Father Name
            if (!String.IsNullOrEmpty(txtFamilyMiddleName.Text))
                dd.Add("Family_Middle_Name", txtFamilyMiddleName.Text);
            else
                dd.Add("Family_Middle_Name", null);

            //Set GrandFather Name

            if (!String.IsNullOrEmpty(txtFamilyLastName.Text))
                dd.Add("Famly_Last_Name", txtFamilyLastName.Text);
            else
                dd.Add("Famly_Last_Name", null);

            if (!String.IsNullOrEmpty(txtFamilyKirstinaSim.Text))
                dd.Add("Family_Kirstina_Sim", txtFamilyKirstinaSim.Text);
            else
                dd.Add("Family_Kirstina_Sim", null);

            if (!String.IsNullOrEmpty(rbxFamilyGender.SelectedValue))
                dd.Add("Family_Gender", rbxFamilyGender.SelectedValue);
            else
                dd.Add("Family_Gender", null);

            // The birth date is passed as the text in the box; when an entry has been loaded, that
            // text is the Ethiopian form produced by ChangeToEthiopian.
            if (!String.IsNullOrEmpty(dpFamBirthDate.Text))
                dd.Add("Family_Birth_Date", dpFamBirthDate.Text);
            else
                dd.Add("Family_Birth_Date", null);

            if (!String.IsNullOrEmpty(cbxFamilyEducationLevel.SelectedValue))
                dd.Add("Family_Temehrt_Dereja", cbxFamilyEducationLevel.SelectedValue);
            else
                dd.Add("Family_Temehrt_Dereja", null);

            if (!String.IsNullOrEmpty(cbxFamilyMetedaderya.SelectedValue))
                dd.Add("Family_Metedaderia", cbxFamilyMetedaderya.SelectedValue);
            else
                dd.Add("Family_Metedaderia", null);

            if (!String.IsNullOrEmpty(txtFamilyDescription.Text))
                dd.Add("Family_Description", txtFamilyDescription.Text);
            else
                dd.Add("Family_Description", null);

            // Id is the selected family entry's value, or an empty string when no entry is
            // selected, as on a fresh save.
            dd.Add("Id", lbxFamilyInformation.SelectedValue);
            return dd;
        }
        /// <summary>
        /// Column 1 becomes the text and column 0 the value. Items are added without clearing, so
        /// this only runs once, from the first-request branch of Page_Load.
        /// </summary>
        private void LoadAgelgayFamilyAndReference()
        {
            AgelgayInformationController infoCont = new AgelgayInformationController();

            //Load Agelgay Information for reference
            DataTable dtAgelgayInformation;
            dtAgelgayInformation = infoCont.LoadAgelgayInformationForFamilyAndReference();
            if (dtAgelgayInformation.Rows.Count > 0)
            {
                for (int i = 0; i < dtAgelgayInformation.Rows.Count; i++)
                {
                    RadComboBoxItem li = new RadComboBoxItem();
                    li.Text = dtAgelgayInformation.Rows[i].ItemArray[1].ToString();
                    li.Value = dtAgelgayInformation.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayFullName.Items.Add(li);
                }
            }

        }
        /// <summary>
        /// Both dates are converted to Gregorian with DateConverter, parsed with en-US formatting,
        /// and the result is true when the end date is on or after the start. Example: equal dates
        /// give 0 days and true, and an end date one day earlier gives -1 and false. Text that
        /// DateTime.Parse cannot read throws instead of returning false.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        {
            DateConverter dc = new DateConverter();
            IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
            var difference = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), theCultureInfo)) - Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), theCultureInfo));

            if (Convert.ToInt32(difference.TotalDays) >= 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Column 0 becomes the value and column 1 the text. Items are cleared only when rows come
        /// back, so an empty result keeps the entries already shown.
        /// </summary>
        private void FillFamilyListBox()
        {
            AgelgayInformationController agelgayController = new AgelgayInformationController();
            DataTable dtFamilyList = agelgayController.LoadFamilyInformation();
            if (dtFamilyList.Rows.Count > 0)
            {
                lbxFamilyInformation.Items.Clear();
                for (int i = 0; i < dtFamilyList.Rows.Count; i++)
                {
                    ListItem list = new ListItem();
                    list.Value = dtFamilyList.Rows[i].ItemArray[0].ToString();
                    list.Text = dtFamilyList.Rows[i].ItemArray[1].ToString();
                    lbxFamilyInformation.Items.Add(list);
                }
            }
        }
        /// <summary>
        /// First name, last name and relationship are required; the middle name and the other
        /// fields are optional and reach the controller as null. On success the list is reloaded
        /// but the inputs keep their values.
        /// </summary>
        protected void btnSaveFamily_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no person has been chosen, so it is tested before its Text
            // is read.
            if (cbxAgelgayFullName.SelectedItem != null && cbxAgelgayFullName.SelectedItem.Text != "")
            {
                if (txtFamilyFirstName.Text != "" && txtFamilyLastName.Text != "" && cbxFamilyRelationship.SelectedValue != "")
                    {
                        AgelgayInformationController agelgayController = new AgelgayInformationController();
                        if (agelgayController.SaveFamilyData(AgelgayFamilyData()))
                        {
                            RadNotification1.Text = "በትክክል ተመዝግቧል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            RenderFamilySave();
                            FillFamilyListBox();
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
                        RadNotification1.Text = "ስም የአባት ስም  ወይም ዝምድና ዓይነት ባዶ መሆን አይችልም ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ  አገልጋይ ስም ይምረጡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// The checks are the same as for saving. The row to change is identified by the Id from
        /// the list selection that lbxFamilyInformation_SelectedIndexChanged made when it enabled
        /// this button. Success returns to save mode and reloads the list.
        /// </summary>
        protected void btnUpddateFamily_Click(object sender, EventArgs e)
        {
            if (cbxAgelgayFullName.SelectedItem != null && cbxAgelgayFullName.SelectedItem.Text != "")
            {
                    if (txtFamilyFirstName.Text != "" && txtFamilyLastName.Text != "" && cbxFamilyRelationship.SelectedValue != "")
                    {
                        AgelgayInformationController agelgayController = new AgelgayInformationController();
                        if (agelgayController.UpdateFamilyData(AgelgayFamilyData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            RenderFamilySave();
                            FillFamilyListBox();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃውን ማሻሻል አልተቻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                        }
                    }
                    else
                    {
                        RadNotification1.Text = "ስም የአባት ስም  ወይም ዝምድና ዓይነት ባዶ መሆን አይችልም ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ  አገልጋይ ስም ይምረጡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// The stored value is parsed with Convert.ToDateTime, reformatted as MM/dd/yyyy and handed
        /// to ConvertToEthiopian2. For example, "3/15/2010 12:00:00 AM" under a month-first culture
        /// becomes "03/15/2010" before conversion. Null or empty input gives an empty string, and
        /// any exception while parsing or converting gives null.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dtEthiopian = new DateConverter();
                    string gc5 = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dtEthiopian.ConvertToEthiopian2(gc5);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Update mode is set first, then the row is loaded and its columns fill the form: 1
        /// relationship, 2 person, 3 to 5 the three name boxes, 6 txtFamilyKirstinaSim, 7 gender, 8
        /// birth date, 9 education level, 10 Metedaderia, 11 description. An empty column clears
        /// the matching control.
        /// </summary>
        protected void lbxFamilyInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RenderFamilyUpdate();
            // The list values come from column 0 of LoadFamilyInformation, and Convert.ToInt32
            // needs them to be numeric.
            int FamilyId = Convert.ToInt32(lbxFamilyInformation.SelectedValue);
            AgelgayInformationController agelgayController = new AgelgayInformationController();
            DataTable dtFamilyData = agelgayController.LoadFamilyInformation(FamilyId);
            if (dtFamilyData.Rows.Count > 0)
            {
                if (dtFamilyData.Rows[0].ItemArray[1].ToString() != "")
                    cbxFamilyRelationship.SelectedValue = dtFamilyData.Rows[0].ItemArray[1].ToString();
                else
                    cbxFamilyRelationship.ClearSelection();

                if (dtFamilyData.Rows[0].ItemArray[2].ToString() != "")
                    cbxAgelgayFullName.SelectedValue = dtFamilyData.Rows[0].ItemArray[2].ToString();
                else
                    cbxAgelgayFullName.ClearSelection();

                if (dtFamilyData.Rows[0].ItemArray[3].ToString() != "")
                    txtFamilyFirstName.Text = dtFamilyData.Rows[0].ItemArray[3].ToString();
                else
                    txtFamilyFirstName.Text = String.Empty;
                if (dtFamilyData.Rows[0].ItemArray[4].ToString() != "")
                    txtFamilyMiddleName.Text = dtFamilyData.Rows[0].ItemArray[4].ToString();
                else
                    txtFamilyMiddleName.Text = String.Empty;
                if (dtFamilyData.Rows[0].ItemArray[5].ToString() != "")
                    txtFamilyLastName.Text = dtFamilyData.Rows[0].ItemArray[5].ToString();
                else
                    txtFamilyLastName.Text = String.Empty;
                if (dtFamilyData.Rows[0].ItemArray[6].ToString() != "")
                    txtFamilyKirstinaSim.Text = dtFamilyData.Rows[0].ItemArray[6].ToString();
                else
                    txtFamilyKirstinaSim.Text = String.Empty;
                if (dtFamilyData.Rows[0].ItemArray[7].ToString() != "")
                    rbxFamilyGender.SelectedValue = dtFamilyData.Rows[0].ItemArray[7].ToString();
                else
                    rbxFamilyGender.ClearSelection();

                // The birth date is shown in Ethiopian form; if conversion fails,
                // ChangeToEthiopian returns null and that is what is assigned.
                if (dtFamilyData.Rows[0].ItemArray[8].ToString() != "")
                    dpFamBirthDate.Text = ChangeToEthiopian(dtFamilyData.Rows[0].ItemArray[8].ToString());
                else
                    dpFamBirthDate.Text = String.Empty;
                if (dtFamilyData.Rows[0].ItemArray[9].ToString() != "")
                    cbxFamilyEducationLevel.SelectedValue = dtFamilyData.Rows[0].ItemArray[9].ToString();
                else
                    cbxFamilyEducationLevel.ClearSelection();
                if (dtFamilyData.Rows[0].ItemArray[10].ToString() != "")
                    cbxFamilyMetedaderya.SelectedValue = dtFamilyData.Rows[0].ItemArray[10].ToString();
                else
                    cbxFamilyMetedaderya.ClearSelection();

                if (dtFamilyData.Rows[0].ItemArray[11].ToString() != "")
                    txtFamilyDescription.Text = dtFamilyData.Rows[0].ItemArray[11].ToString();
                else
                    txtFamilyDescription.Text = String.Empty;

            }
        }
        /// <summary>
        /// Response.Redirect with only a URL ends the current response, so input not yet saved on
        /// this form is dropped.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("AgelgayInformationRegistration.aspx");
        }
        /// <summary>
        /// This opens the relationship lookup page and leaves this form without saving.
        /// </summary>
        protected void btnRelationship_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/FamiliyResponsibility.aspx");
        }
        /// <summary>
        /// This opens the Metedaderia lookup page and leaves this form without saving.
        /// </summary>
        protected void btnOtherMetedaderia_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Metedaderia.aspx");
        }
    }
}
