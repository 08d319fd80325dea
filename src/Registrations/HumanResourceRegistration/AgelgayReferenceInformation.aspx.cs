/*
 * Runs a page for registering reference persons, one per record, and editing them. On the first
 * request it fills the lookup combo boxes and the list box of saved references, and starts in save
 * mode. Choosing an entry in the list box loads that record into the form by column position and
 * switches to update mode. Save and update both gather every field through AgelgayReferenceData
 * into one string dictionary and hand it to AgelgayInformationController, then refresh the list
 * box. Address lists cascade from region to zone to woreda, so each parent value must be selected
 * before its child list is refilled and searched.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayReferenceInformation : ZENNORIA.Administrator.BasePage
    {
        

        /// <summary>
        /// Everything here runs only on the first request; on postbacks the combo boxes and list
        /// box keep their items through view state, and clearing and refilling them would drop the
        /// user's current selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The form opens in save mode: save is enabled and update is disabled until a list
                // entry is chosen.
                RenderReferenceSave();
                
                AddRegionListItems();
                
                this.ViewState["Id"] = "";
                LoadAgelgayFamilyAndReference();
                fillReferenceListBox();
                LoadMetedaderia();
               // The zone label starts with its default caption;
               // cbxReferenceRegion_SelectedIndexChanged switches it to the other caption for the
               // two specially named regions.
               RenderReferenceLivingKetemaMesetedaderNon();

                

            }

        }

        /// <summary>
        /// Fills the metedaderia combo with column 0 of each row as the value and column 1 as the
        /// text; clearing first keeps a repeated call from duplicating items.
        /// </summary>
        private void LoadMetedaderia()
        {
            DataTable dtMetedaderia = new ZENNORIA.RegistrationController.MetedaderiaController().LoadMetedaderiaData();
            cbxReferenceMetedaderya.Items.Clear();
            for (int i = 0; i < dtMetedaderia.Rows.Count; i++)
                cbxReferenceMetedaderya.Items.Add(new Telerik.Web.UI.RadComboBoxItem { Text = dtMetedaderia.Rows[i].ItemArray[1].ToString(),
                    Value = dtMetedaderia.Rows[i].ItemArray[0].ToString() });
        }
        /// <summary>
        /// Sets the zone label to its default caption, used for any region not matched by name in
        /// cbxReferenceRegion_SelectedIndexChanged.
        /// </summary>
        private void RenderReferenceLivingKetemaMesetedaderNon()
        {
            lblReferenceLivingZone.Text = "ዞን";
        }
        /// <summary>
        /// Sets the zone label to the alternate caption, used only when the selected region's text
        /// exactly equals one of the two names tested in cbxReferenceRegion_SelectedIndexChanged.
        /// </summary>
        private void RenderReferenceLivingKetemaMesetedader()
        {
            lblReferenceLivingZone.Text = "ክ.ከተማ";
        }
        /// <summary>
        /// Update mode: only the update button is enabled, so the loaded record is changed rather
        /// than saved again.
        /// </summary>
        private void RenderReferenceUpdate()
        {
            btnSaveReferenceInformation.Enabled = false;
            btnUpdateReferenceInformation.Enabled = true;
            
        }

        /// <summary>
        /// Save mode is the mirror of RenderReferenceUpdate; exactly one of the two buttons is
        /// enabled at a time.
        /// </summary>
        private void RenderReferenceSave()
        {
            btnSaveReferenceInformation.Enabled = true;
            btnUpdateReferenceInformation.Enabled = false;
        }



        #region Fill-Controls
        /// <summary>
        /// Replaces the region list with one item per row, using column 0 as the value and column 1
        /// as the text; an empty table leaves the list empty.
        /// </summary>
        public void AddRegionListItems()
        {
            ZENNORIA.Registration.RegionController hrc = new ZENNORIA.Registration.RegionController();
            DataTable dt = hrc.loadRegonDdata();
            

            this.cbxReferenceLivingRegion.Items.Clear();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem lst3 = new Telerik.Web.UI.RadComboBoxItem();

                   lst3.Text = dt.Rows[i].ItemArray[1].ToString();
                   lst3.Value = dt.Rows[i].ItemArray[0].ToString();
                    
                   
                   this.cbxReferenceLivingRegion.Items.Add(lst3);
                }

            }

        }

        /// <summary>
        /// Rebuilds the zone list for a region. When rows exist, the woreda list is emptied as
        /// well, so woredas from a previously chosen zone don't stay selectable. With no rows, the
        /// zone list holds a single placeholder item with value "-1", and the woreda list keeps its
        /// current items.
        /// </summary>
        public void FillReferenceZoneFromSelectedRegion(int regionId)
        {
            ZENNORIA.RegistrationCOntroller.ZoneController hrc = new ZENNORIA.RegistrationCOntroller.ZoneController();
            DataTable dt = hrc.loadZoneRegionData(regionId);

            if (dt.Rows.Count > 0)
            {
                this.cbxReferenceZone.Items.Clear();
                this.cbxReferenceWoreda.Items.Clear();
                this.cbxReferenceZone.Items.Clear();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem lst1 = new Telerik.Web.UI.RadComboBoxItem();
                    
                    lst1.Value = dt.Rows[i].ItemArray[0].ToString();
                    lst1.Text = dt.Rows[i].ItemArray[1].ToString();

                    // Column 0 becomes the item value that is later stored as
                    // Reference_Menoria_Zone, and column 1 becomes the shown text.
                    this.cbxReferenceZone.Items.Add(lst1);
}

            }
            else
            {
                this.cbxReferenceZone.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem lst = new Telerik.Web.UI.RadComboBoxItem();
                // With value "-1", choosing the placeholder passes -1 into
                // FillReferenceWoredaFromSelectedZone, which then falls into its own empty-result
                // placeholder if no woredas come back.
                lst.Text = "በመረጡት ክልል ዞን የለም";
                lst.Value = "-1";
                this.cbxReferenceZone.Items.Add(lst);
            }

        }

        /// <summary>
        /// Same pattern as the zone fill, one level down. Rows replace the woreda list; no rows
        /// leave only a "-1" placeholder item.
        /// </summary>
        public void FillReferenceWoredaFromSelectedZone(int zoneId)
        {
            ZENNORIA.RegistrationController.WoredaController hrc = new ZENNORIA.RegistrationController.WoredaController();
            DataTable dt = hrc.loadWoredaZoneData(zoneId);

            if (dt.Rows.Count > 0)
            {
                this.cbxReferenceWoreda.Items.Clear();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem lst1 = new Telerik.Web.UI.RadComboBoxItem();

                    lst1.Value = dt.Rows[i].ItemArray[0].ToString();
                    lst1.Text = dt.Rows[i].ItemArray[1].ToString();

                    this.cbxReferenceWoreda.Items.Add(lst1);
                }

            }
            else
            {
                this.cbxReferenceWoreda.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem lst = new Telerik.Web.UI.RadComboBoxItem();
                lst.Text = "በመረጡት ዞን ወረዳ የለም";
                lst.Value = "-1";
                this.cbxReferenceWoreda.Items.Add(lst);
            }

        }
        #endregion

        #region FunctionButtonEvent
        /// <summary>
        /// Resets only the personal-data half of the form. Selections are cleared but combo items
        /// stay, and the save/update mode and the list box selection are left as they are.
        /// </summary>
        protected void btnClearReferenceBasicData_Click(object sender, EventArgs e)
        {
            cbxAgelgayNameReference.ClearSelection();
            txtReferenceFirstName.Text = string.Empty;
            txtReferenceMiddleName.Text = string.Empty;
            txtReferenceLastName.Text = string.Empty;
            txtReferenceKirstnaSim.Text = string.Empty;
            dbReferenceBirthDate.Text = string.Empty;
            cbxReferenceMetedaderya.ClearSelection();
            txtReferenceWorhawiGebi.Text = string.Empty;
            rbxReferenceGender.ClearSelection();
            txtReferenceMessriaBet.Text = string.Empty;
           
        }

        /// <summary>
        /// Resets the address selections and the phone and description text. The zone and woreda
        /// items filled for the last region stay in their lists.
        /// </summary>
        protected void btnClearReferenceAdrashaData_Click(object sender, EventArgs e)
        {
            cbxReferenceCountry.ClearSelection();
            cbxReferenceLivingRegion.ClearSelection();
            cbxReferenceZone.ClearSelection();
            cbxReferenceWoreda.ClearSelection();
            txtReferencePhoneNumber.Text = string.Empty;
            txtReferenceDescription.Text = string.Empty;
           
        }


       

        /// <summary>
        /// SelectedValue must parse as an integer. A real zone id or the "-1" placeholder both
        /// convert, and the matching woredas are then loaded.
        /// </summary>
        protected void cbxReferenceZone_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillReferenceWoredaFromSelectedZone(Convert.ToInt32(cbxReferenceZone.SelectedValue));
        }
        #endregion


        


        #region Data-Collection

        

        /// <summary>
        /// Appends the owner names without clearing the list first, so it is called only once, on
        /// the first request. Column 0 is the value and column 1 is the text.
        /// </summary>
        private void LoadAgelgayFamilyAndReference()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController rc = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

            DataTable dt = rc.LoadAgelgayInformation();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem lst = new Telerik.Web.UI.RadComboBoxItem();
                   
                    lst.Text = dt.Rows[i].ItemArray[1].ToString();
                    lst.Value = dt.Rows[i].ItemArray[0].ToString();
                   

                    cbxAgelgayNameReference.Items.Add(lst);
                    
                }


            }

        }

        /// <summary>
        /// Rebuilds the list of saved references; it also runs after each successful save or
        /// update. The list is cleared only when rows come back, so an empty result leaves the
        /// previous items in place.
        /// </summary>
        private void fillReferenceListBox()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController rc = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

            DataTable dt = rc.LoadReferenceInformation();

            if (dt.Rows.Count > 0)
            {
                lbxReferenceInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem lst = new ListItem();
                    lst.Value = dt.Rows[i].ItemArray[0].ToString();
                    lst.Text = dt.Rows[i].ItemArray[1].ToString();

                    lbxReferenceInformation.Items.Add(lst);
                }


            }
        }


        /// <summary>
        /// Builds the fixed set of keys sent to the controller. Every key is always added, and an
        /// empty text box or a missing selection maps to null, so an untouched first name gives
        /// "Reference_First_Name" → null rather than a missing key. Values are raw control text, so
        /// the birth date goes out exactly as typed, while loading shows it converted by
        /// ChangeToEthiopian.
        /// </summary>
        private Dictionary<string, string> AgelgayReferenceData()
        {
            Dictionary<string, string> AdditionalProprtyOthers = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(cbxAgelgayNameReference.SelectedValue))
                AdditionalProprtyOthers.Add("Agelgay_Reference_Name", cbxAgelgayNameReference.SelectedValue);
            else AdditionalProprtyOthers.Add("Agelgay_Reference_Name", null);

            if (!string.IsNullOrEmpty(txtReferenceFirstName.Text))
                AdditionalProprtyOthers.Add("Reference_First_Name", txtReferenceFirstName.Text);
            else AdditionalProprtyOthers.Add("Reference_First_Name", null);

            if (!string.IsNullOrEmpty(txtReferenceMiddleName.Text))
                AdditionalProprtyOthers.Add("Reference_Middle_Name", txtReferenceMiddleName.Text);
            else AdditionalProprtyOthers.Add("Reference_Middle_Name", null);

            if (!string.IsNullOrEmpty(txtReferenceLastName.Text))
                AdditionalProprtyOthers.Add("Reference_Last_Name", txtReferenceLastName.Text);
            else AdditionalProprtyOthers.Add("Reference_Last_Name", null);

            if (!string.IsNullOrEmpty(txtReferenceKirstnaSim.Text))
                AdditionalProprtyOthers.Add("Reference_Kirstina_Sim", txtReferenceKirstnaSim.Text);
            else AdditionalProprtyOthers.Add("Reference_Kirstina_Sim", null);

            if (!string.IsNullOrEmpty(rbxReferenceGender.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Gender", rbxReferenceGender.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Gender", null);

            if (!string.IsNullOrEmpty(dbReferenceBirthDate.Text))
                AdditionalProprtyOthers.Add("Reference_Birth_Date", dbReferenceBirthDate.Text);
            else AdditionalProprtyOthers.Add("Reference_Birth_Date", null);

            if (!string.IsNullOrEmpty(txtReferenceMessriaBet.Text))
                AdditionalProprtyOthers.Add("Reference_Mesria_Bet", txtReferenceMessriaBet.Text);
            else AdditionalProprtyOthers.Add("Reference_Mesria_Bet", null);

            if (!string.IsNullOrEmpty(cbxReferenceMetedaderya.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Metedaderia", cbxReferenceMetedaderya.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Metedaderia", null);

            if (!string.IsNullOrEmpty(txtReferenceWorhawiGebi.Text))
                AdditionalProprtyOthers.Add("Reference_Worhawi_Gebi", txtReferenceWorhawiGebi.Text);
            else AdditionalProprtyOthers.Add("Reference_Worhawi_Gebi", null);

            // Combo fields store the selected item's value (the lookup id from column 0), not its
            // shown text.
            if (!string.IsNullOrEmpty(cbxReferenceCountry.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Menoria_Hager", cbxReferenceCountry.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Menoria_Hager", null);

            if (!string.IsNullOrEmpty(cbxReferenceLivingRegion.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Menoria_Kelil", cbxReferenceLivingRegion.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Menoria_Kelil", null);

            if (!string.IsNullOrEmpty(cbxReferenceZone.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Menoria_Zone", cbxReferenceZone.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Menoria_Zone", null);

            if (!string.IsNullOrEmpty(cbxReferenceWoreda.SelectedValue))
                AdditionalProprtyOthers.Add("Reference_Menoria_Woreda", cbxReferenceWoreda.SelectedValue);
            else AdditionalProprtyOthers.Add("Reference_Menoria_Woreda", null);

            if (!string.IsNullOrEmpty(txtReferenceKebele.Text))
                AdditionalProprtyOthers.Add("Reference_Menoria_Kebele", txtReferenceKebele.Text);
            else AdditionalProprtyOthers.Add("Reference_Menoria_Kebele", null);

            if (!string.IsNullOrEmpty(txtReferenceHouseNo.Text))
                AdditionalProprtyOthers.Add("Reference_Menoria_House_No", txtReferenceHouseNo.Text);
            else AdditionalProprtyOthers.Add("Reference_Menoria_House_No", null);

            if (!string.IsNullOrEmpty(txtReferenceDescription.Text))
                AdditionalProprtyOthers.Add("Reference_Description", txtReferenceDescription.Text);
            else AdditionalProprtyOthers.Add("Reference_Description", null);

           

            if (!string.IsNullOrEmpty(txtReferencePhoneNumber.Text))
                AdditionalProprtyOthers.Add("Reference_Phone", txtReferencePhoneNumber.Text);
            else AdditionalProprtyOthers.Add("Reference_Phone", null);

            // "Id" is added without the null mapping. It carries the selected list box value,
            // which is an empty string when no saved reference is selected, for example during a
            // fresh save.
            AdditionalProprtyOthers.Add("Id", lbxReferenceInformation.SelectedValue);

            return AdditionalProprtyOthers;

        }


        /// <summary>
        /// Supplies the second argument of SaveReferenceData as a new DataTable with no columns and
        /// no rows.
        /// </summary>
        private DataTable ReferencePhoneData()
        {
            DataTable a = new DataTable();
            return a;
        }
       
        #endregion

        #region GridButtonEvent
        /// <summary>
        /// On success, the form returns to save mode and the list box is reloaded so the new entry
        /// appears. On failure, only the deny notification is shown and the entered values remain
        /// for another try.
        /// </summary>
        protected void btnSaveReferenceInformation_Click(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController hric = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

            if (hric.SaveReferenceData(AgelgayReferenceData(), ReferencePhoneData()))
            {
                RadNotification1.Text = "በትክክል ተመዝግቧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                RenderReferenceSave();
                fillReferenceListBox();
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }


        }

        /// <summary>
        /// Update runs through two checks in order. With no list entry selected, the choose-first
        /// message appears. With first or middle name empty, the incomplete-data message appears.
        /// Only then is the controller called.
        /// </summary>
        protected void btnUpdateReferenceInformation_Click(object sender, EventArgs e)
        {
            if (lbxReferenceInformation.SelectedValue != "")
            {
                if (txtReferenceFirstName.Text != "" & 
                    txtReferenceMiddleName.Text != "")
                {



                    ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController hric = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

                    // The selected list value has already been checked to be non-empty here, and
                    // it must be an integer id for Convert.ToInt32 to succeed.
                    int n = Convert.ToInt32(lbxReferenceInformation.SelectedValue);

                    DataTable d = hric.LoadReferenceAdressData(n);

                    // The dictionary sent here is the same shape as for save; the selected list
                    // entry's value rides along under the "Id" key.
                    if (hric.UpdateReferenceInformation(AgelgayReferenceData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // Reloading the list and returning to save mode mirrors the successful
                        // save path, so the same record isn't updated twice by accident.
                        fillReferenceListBox();
                        RenderReferenceSave();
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
                    RadNotification1.Text = "መረጃው አልተሟላም New 2";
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
        #endregion

        #region Datetype
        /// <summary>
        /// Turns a stored date string into the text shown in the birth date box. Null or empty
        /// gives "". Otherwise, Convert.ToDateTime parses the value with the current culture, it is
        /// reformatted with the MM/dd/yyyy pattern, and DateConverter.ConvertToEthiopian2 converts
        /// it. A value that can't be parsed throws instead of returning.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dc = new DateConverter();
                // get Gregorian langauage date as string(mm/dd/yyyy)
                string dDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                // return converted Ethiopic date
                return dc.ConvertToEthiopian2(dDate);
            }
        }
        #endregion

       
        #region ListBoxSelectedIndexChanged
        /// <summary>
        /// Loads one reference by its id and copies only the first row into the form, using fixed
        /// column positions 1 through 18. Each field is either set or explicitly cleared, so
        /// nothing from a previously shown record lingers. The column order returned by
        /// LoadReferenceInformation(id) must therefore match this sequence.
        /// </summary>
        protected void lbxReferenceInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RenderReferenceUpdate();
            int id = Convert.ToInt32(lbxReferenceInformation.SelectedValue);
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController hrc = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = hrc.LoadReferenceInformation(id);

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    this.cbxAgelgayNameReference.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else this.cbxAgelgayNameReference.ClearSelection();

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    this.txtReferenceFirstName.Text = dt.Rows[0].ItemArray[2].ToString();
                else txtReferenceFirstName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    this.txtReferenceMiddleName.Text = dt.Rows[0].ItemArray[3].ToString();
                else txtReferenceMiddleName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    this.txtReferenceLastName.Text = dt.Rows[0].ItemArray[4].ToString();
                else txtReferenceLastName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    this.txtReferenceKirstnaSim.Text = dt.Rows[0].ItemArray[5].ToString();
                else txtReferenceKirstnaSim.Text = string.Empty;

                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    this.rbxReferenceGender.SelectedValue = dt.Rows[0].ItemArray[6].ToString();
                else this.rbxReferenceGender.ClearSelection();

                // The birth date column goes through ChangeToEthiopian, so the box shows the
                // converted date rather than the raw stored value.
                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    this.dbReferenceBirthDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[7].ToString());
                else dbReferenceBirthDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    this.txtReferenceMessriaBet.Text = dt.Rows[0].ItemArray[8].ToString();
                else txtReferenceMessriaBet.Text = string.Empty;

                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    this.cbxReferenceMetedaderya.SelectedValue = dt.Rows[0].ItemArray[9].ToString();
                else this.cbxReferenceMetedaderya.ClearSelection();

                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    this.txtReferenceWorhawiGebi.Text = dt.Rows[0].ItemArray[10].ToString();
                else txtReferenceWorhawiGebi.Text = string.Empty;


                if (dt.Rows[0].ItemArray[11].ToString() != "")
                    this.cbxReferenceCountry.SelectedValue = dt.Rows[0].ItemArray[11].ToString();
                else this.cbxReferenceCountry.ClearSelection();

                // Region, zone and woreda are selected by value; the zone and woreda lists are
                // refilled from the selected region and zone first.
                if (dt.Rows[0].ItemArray[12].ToString() != "")
                {
                    this.cbxReferenceLivingRegion.SelectedValue = dt.Rows[0].ItemArray[12].ToString();
                    FillReferenceZoneFromSelectedRegion(Convert.ToInt32(cbxReferenceLivingRegion.SelectedValue));
                }
                else this.cbxReferenceLivingRegion.ClearSelection();

                // The zone list searched here is whatever FillReferenceZoneFromSelectedRegion just
                // built for column 12. If the region column was empty, the zone value is looked up
                // in the list left from earlier.
                if (dt.Rows[0].ItemArray[13].ToString() != "")
                {
                    this.cbxReferenceZone.SelectedValue = dt.Rows[0].ItemArray[13].ToString();
                    FillReferenceWoredaFromSelectedZone(Convert.ToInt32(cbxReferenceZone.SelectedValue));
                }
                else this.cbxReferenceZone.ClearSelection();

                // The woreda value is looked up in the list refilled for the zone above, so it
                // only matches if that zone's woredas include it.
                if (dt.Rows[0].ItemArray[14].ToString() != "")
                    this.cbxReferenceWoreda.SelectedValue = dt.Rows[0].ItemArray[14].ToString();
                else this.cbxReferenceWoreda.ClearSelection();

                if (dt.Rows[0].ItemArray[15].ToString() != "")
                    this.txtReferenceKebele.Text = dt.Rows[0].ItemArray[15].ToString();
                else this.txtReferenceKebele.Text = string.Empty;

                if (dt.Rows[0].ItemArray[16].ToString() != "")
                    this.txtReferenceHouseNo.Text = dt.Rows[0].ItemArray[16].ToString();
                else this.txtReferenceHouseNo.Text = string.Empty;

                if (dt.Rows[0].ItemArray[17].ToString() != "")
                    this.txtReferenceDescription.Text = dt.Rows[0].ItemArray[17].ToString();
                else this.txtReferenceDescription.Text = string.Empty;

                if (dt.Rows[0].ItemArray[18].ToString() != "")
                    this.txtReferencePhoneNumber.Text = dt.Rows[0].ItemArray[18].ToString();
                else this.txtReferencePhoneNumber.Text = string.Empty;

               
            }

            // The form ends in update mode, so the next click edits this record instead of saving
            // a new one.
            RenderReferenceUpdate();
            RenderReferenceUpdate();

        }

        #endregion


        /// <summary>
        /// Leaves for the main registration page; whatever is typed in this form is not carried
        /// over.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("AgelgayInformationRegistration.aspx");
        }
        /// <summary>
        /// The caption choice depends on an exact text match of the selected region against two
        /// fixed names, including their internal spacing, so renaming a region in the lookup data
        /// changes which caption appears. The zone list is then rebuilt for the region's id.
        /// </summary>
        protected void cbxReferenceRegion_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxReferenceLivingRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxReferenceLivingRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderReferenceLivingKetemaMesetedader();
            else
                RenderReferenceLivingKetemaMesetedaderNon();

            FillReferenceZoneFromSelectedRegion(Convert.ToInt32(cbxReferenceLivingRegion.SelectedValue));
        }

        /// <summary>
        /// These three handlers send the user to the region, zone and woreda lookup pages; after
        /// coming back, a new first request refills the region list from the data source.
        /// </summary>
        protected void btnOtherRegion_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Region.aspx");
        }
        protected void btnOtherZone_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Zone.aspx");
        }
        
        protected void btnOtherWoreda_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Woreda.aspx");
        }
    }
}
