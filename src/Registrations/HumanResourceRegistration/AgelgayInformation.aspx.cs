/*
 * Code-behind for an ASP.NET Web Forms page, built on Telerik controls, that enters and edits
 * three linked kinds of record: agelgay records, their family members and their references. On the
 * first request it fills list boxes, combo boxes and a check box list from controller DataTables,
 * reading column 0 as the id and column 1 as the display text except where noted. Region, zone and
 * woreda combos then cascade through selection events. Picking an entry in one of the three list
 * boxes copies that record into the form and switches that section to update mode. Save and update
 * handlers collect the controls into dictionaries keyed by column names, plus phone and training
 * tables, and hand them to AgelgayInformationController. The agelgay phone list lives only in the
 * rows of grvAgelgayPhoneNumber, rebuilt on every add or edit, with ViewState["Id"] carrying the
 * stored id of a phone being edited and Session["photoFile"] carrying uploaded photo bytes until a
 * save or update succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Globalization;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationCOntroller;
using ZENNORIA.Registration;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayInformation : ZENNORIA.Administrator.BasePage
    {
        /// <summary>
        /// Runs the set-up only on the first request; on postbacks the lists keep their items and
        /// the user's selections, which reloading here would wipe. All three sections start in save
        /// mode, with save enabled and update disabled.
        /// </summary>
        protected  void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //Render Save and Update Mode
                RenderAgelgaySave();
                RenderFamilySave();
                RenderReferenceSave();
                FillAgelgayListBox();
                AddMenfesawiAndAlemawiMaergatItems();
                    LoadHouseCodes();
                AddRegionListItems();
                // Must be set before any phone is added: FillAgelgayPhoneGrid calls
                // ViewState["Id"].ToString() for the new row, and an empty string marks a phone
                // that has no stored id yet.
                this.ViewState["Id"] = "";
                // Fills the two agelgay-name combos that the family and reference sections use to
                // tie their record to an agelgay id.
                LoadAgelgayFamilyAndReference();
                FillFamilyListBox();
                fillReferenceListBox();
                //Render Living region some of the regions are not zoned
                    RenderReferenceLivingKetemaMesetedaderNon();
                    // All three zone captions start with the text used for regions other than the
                    // two named city regions; the region selection handlers switch them later.
                    RenderAgelgayLivingKetemaMesetedaderNon();
                    RenderAgelgayBirthKetemaMesetedaderNon();
                //Load Aye Temarut Dereja

                LoadAskualaYetimhrtDerejawoch();
               
                LoadYesiraZerfoch();
                    LoadAgelgayRelationship();
                    LoadMetedaderia();
                    // Builds the training check box list whose item count
                    // lbxAgegayInformation_SelectedIndexChanged relies on when it resets the
                    // ticks.
                    LoadAbnetTemhrtDerejawoch();
            }
        }

        /// <summary>
        /// The Ketema variants set a zone caption to the text for the two city regions named in the
        /// region selection handlers; the Non variants restore the caption used for every other
        /// region and at first load. Each pair touches one label only: living, reference living or
        /// birth.
        /// </summary>
        private void RenderAgelgayLivingKetemaMesetedader()
        {
            lblLivingZone.Text = "ክ.ከተማ";
        }
        private void RenderAgelgayLivingKetemaMesetedaderNon()
        {
            lblLivingZone.Text = "ዞን";
        }
        private void RenderReferenceLivingKetemaMesetedader()
        {
            lblReferenceLivingZone.Text = "ክ.ከተማ";
        }
        private void RenderReferenceLivingKetemaMesetedaderNon()
        {
            lblReferenceLivingZone.Text = "ዞን";
        }
        private void RenderAgelgayBirthKetemaMesetedader()
        {
            lblBirthZone.Text = "ክ.ከተማ";
        }
        private void RenderAgelgayBirthKetemaMesetedaderNon()
        {
            lblBirthZone.Text = "ዞን";
        }
        /// <summary>
        /// Each save/update Render pair keeps exactly one of a section's two buttons enabled: save
        /// mode for a new record, update mode once a list entry has been picked. A successful save
        /// or update returns the section to save mode.
        /// </summary>
        private void RenderAgelgaySave()
        {
            btnSaveAgelgayInformaton.Enabled = true;
            btnUpdateAgelgayInformation.Enabled = false;
        }
        private void RenderAgelgayUpdate()
        {
            btnSaveAgelgayInformaton.Enabled = false;
            btnUpdateAgelgayInformation.Enabled = true;
        }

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

        private void RenderReferenceSave()
        {
            btnSaveReferenceInformation.Enabled = true;
            btnUpdateReferenceInformation.Enabled = false;
        }
        private void RenderReferenceUpdate()
        {
            btnSaveReferenceInformation.Enabled = false;
            btnUpdateReferenceInformation.Enabled = true;
        }

        /// <summary>
        /// Disables both agelgay buttons at once, unlike the save and update variants, which always
        /// leave one of the two enabled.
        /// </summary>
        private void RenderNone()
        {
            btnSaveAgelgayInformaton.Enabled = false;
            btnUpdateAgelgayInformation.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the agelgay list box from LoadAgelgayInformation: column 0 becomes the Value
        /// and column 1 the Text. The Value is later parsed with Convert.ToInt32 on selection, so
        /// column 0 must hold integer text. Clearing first lets save and update call this again
        /// without repeating entries; an empty table leaves the list empty.
        /// </summary>
        public void FillAgelgayListBox()
        {//Agelgay Controller
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            //Load data from agelgay information table and insert into list box
            DataTable agelgays = agelgayInformation.LoadAgelgayInformation();
            lbxAgegayInformation.Items.Clear();
            for (int i = 0; i < agelgays.Rows.Count; i++)
            {
                //Fill list box
                ListItem l_item = new ListItem();
                l_item.Value = agelgays.Rows[i].ItemArray[0].ToString();
                l_item.Text = agelgays.Rows[i].ItemArray[1].ToString();
                lbxAgegayInformation.Items.Add(l_item);
            }
        }

       
        /// <summary>
        /// Splits one MaeregController table between two combos by its column 1 flag: a row whose
        /// flag is exactly "0" goes to cbxMenfesawiMaereg, and any other value, including an empty
        /// one, goes to cbxAlemawiMaereg. Column 0 is the id and column 2 the text. For example a
        /// row (5, "0", T) adds item T with Value "5" to the first combo, while (6, "1", U) adds U
        /// with Value "6" to the second.
        /// </summary>
        public void AddMenfesawiAndAlemawiMaergatItems()
        {
            MaeregController maeregController = new MaeregController();
            DataTable maereg = maeregController.LoadMaeregData();
            cbxMenfesawiMaereg.Items.Clear();
            cbxAlemawiMaereg.Items.Clear();
            // When the table is empty both combos stay empty because they were cleared above.
            if (maereg.Rows.Count > 0)
            {
                for (int i = 0; i < maereg.Rows.Count; i++)
                {
                    //Assign mefesawi or Alemawi
                    RadComboBoxItem item = new RadComboBoxItem();
                    if (maereg.Rows[i].ItemArray[1].ToString() == "0")
                    {
                        item.Text = maereg.Rows[i].ItemArray[2].ToString();
                        item.Value = maereg.Rows[i].ItemArray[0].ToString();
                        cbxMenfesawiMaereg.Items.Add(item);
                    }
                    else
                    {
                        item.Text = maereg.Rows[i].ItemArray[2].ToString();
                        item.Value = maereg.Rows[i].ItemArray[0].ToString();
                        cbxAlemawiMaereg.Items.Add(item);
                    }
                }
            }
        }
        //Load HouseCodes///
        private void LoadHouseCodes()
        {
        }
        /// <summary>
        /// Fills the training check box list with one item per row, id in Value and name in Text.
        /// The list is cleared only when rows came back, so an empty result leaves earlier items in
        /// place. Items are also read by position: the agelgay selection handler clears ticks for
        /// indexes 0 up to the row count of a fresh load of this same table, and
        /// AgelgayAbnetTemhrtoch walks every item.
        /// </summary>
        private void LoadAbnetTemhrtDerejawoch()
        {
            //Abnet Controller
            YeabnetTemhrtDerejawochController abnetTemhrt = new YeabnetTemhrtDerejawochController();
            DataTable abnetTemhrt_Derojawoch = abnetTemhrt.LoadAbnetTemhrtDerejawochData();
            if (abnetTemhrt_Derojawoch.Rows.Count > 0)
            {
                cbListYetemarutAbnetTimhrtoch.Items.Clear();
                for (int i = 0; i < abnetTemhrt_Derojawoch.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = abnetTemhrt_Derojawoch.Rows[i].ItemArray[0].ToString();
                    item.Text = abnetTemhrt_Derojawoch.Rows[i].ItemArray[1].ToString();
                    cbListYetemarutAbnetTimhrtoch.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Loads education levels once and adds each row to both the agelgay and the family
        /// education combos, creating a separate item for each combo so the two lists hold the same
        /// id and text pairs. Both combos are cleared before the row check, so an empty table
        /// leaves both empty.
        /// </summary>
        private void LoadAskualaYetimhrtDerejawoch()
        {
            //AskualaTemehrtDerejawoch Controller
            AkualaTemehrtDerejawochContrroller askualaTemehrtDerejawochController = new AkualaTemehrtDerejawochContrroller();
            DataTable askualaWrowch = askualaTemehrtDerejawochController.LoadAskualaTemhrtDerejawochData();
            cbxAgelgayAskualaTemhrtDereja.Items.Clear();
            cbxFamilyEducationLevel.Items.Clear();
            if (askualaWrowch.Rows.Count > 0)
            {
                for (int i = 0; i < askualaWrowch.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    RadComboBoxItem item2 = new RadComboBoxItem();
                    item.Text = askualaWrowch.Rows[i].ItemArray[1].ToString();
                    item.Value = askualaWrowch.Rows[i].ItemArray[0].ToString();
                    item2.Text = askualaWrowch.Rows[i].ItemArray[1].ToString();
                    item2.Value = askualaWrowch.Rows[i].ItemArray[0].ToString();
                    this.cbxAgelgayAskualaTemhrtDereja.Items.Add(item);
                    this.cbxFamilyEducationLevel.Items.Add(item2);
                }
            }
        }
            /// <summary>
            /// Fills cbxAgelglotZerfe, whose selected Value AgelgayData saves under the key
            /// Agelgay_Yesira_Zerf; column 0 is the id and column 1 the text.
            /// </summary>
            private void LoadYesiraZerfoch()
            {
                //AgelgayZerf Controller
                AgelglotZerfController agelglotZerfController = new AgelglotZerfController();
                DataTable agelglotZerfwoch = agelglotZerfController.LoadAgelglotZerfData();
                cbxAgelglotZerfe.Items.Clear();
                if (agelglotZerfwoch.Rows.Count > 0)
                {
                    for (int i = 0; i < agelglotZerfwoch.Rows.Count; i++)
                    {
                        RadComboBoxItem item = new RadComboBoxItem();
                        item.Text = agelglotZerfwoch.Rows[i].ItemArray[1].ToString();
                        item.Value = agelglotZerfwoch.Rows[i].ItemArray[0].ToString();
                        this.cbxAgelglotZerfe.Items.Add(item);
                    }
                }
            }
            /// <summary>
            /// Fills cbxFamilyRelationship; a non-empty selected Value is required by both the
            /// family save and the family update.
            /// </summary>
            private void LoadAgelgayRelationship()
            {
                //Relation Controller
                FamilyRelationshipController familyRelationshipController = new FamilyRelationshipController();
                DataTable relationShip = familyRelationshipController.LoadFamilyRelationshipData();
                cbxFamilyRelationship.Items.Clear();
                if (relationShip.Rows.Count > 0)
                {
                    for (int i = 0; i < relationShip.Rows.Count; i++)
                    {
                        RadComboBoxItem item = new RadComboBoxItem();
                        item.Text = relationShip.Rows[i].ItemArray[1].ToString();
                        item.Value = relationShip.Rows[i].ItemArray[0].ToString();
                        this.cbxFamilyRelationship.Items.Add(item);
                    }
                }
            }
            /// <summary>
            /// Fills the family and reference Metedaderia combos from one load, with a separate
            /// item object per combo and the id in Value.
            /// </summary>
            private void LoadMetedaderia()
            {

                //Metedader Controller
                MetedaderiaController metedaderiaController = new MetedaderiaController();
                DataTable metedar = metedaderiaController.LoadMetedaderiaData();
                cbxFamilyMetedaderya.Items.Clear();
                cbxReferenceMetedaderya.Items.Clear();
                if (metedar.Rows.Count > 0)
                {
                    for (int i = 0; i < metedar.Rows.Count; i++)
                    {
                        RadComboBoxItem item = new RadComboBoxItem();
                        RadComboBoxItem item2 = new RadComboBoxItem();
                        item.Text = metedar.Rows[i].ItemArray[1].ToString();
                        item.Value = metedar.Rows[i].ItemArray[0].ToString();
                        item2.Text = metedar.Rows[i].ItemArray[1].ToString();
                        item2.Value = metedar.Rows[i].ItemArray[0].ToString();
                        this.cbxFamilyMetedaderya.Items.Add(item);
                        this.cbxReferenceMetedaderya.Items.Add(item2);
                    }
                }
            }

        /// <summary>
        /// Loads regions once and adds each row to the birth, living and reference region combos,
        /// one item object per combo. The region Value is what the region selection handlers parse
        /// with Convert.ToInt32 to look up zones, so column 0 must be integer text.
        /// </summary>
        public void AddRegionListItems()
        {
            //Region controller
            RegionController regionController = new RegionController();
            DataTable region = regionController.loadRegonDdata();
            cbxAgelgayLivingRegion.Items.Clear();
            cbxAgelgayBirthRegion.Items.Clear();
            cbxReferenceLivingRegion.Items.Clear();
            if (region.Rows.Count > 0)
            {
                for (int i = 0; i < region.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    RadComboBoxItem item2 = new RadComboBoxItem();
                    RadComboBoxItem item3 = new RadComboBoxItem();
                    item.Text = region.Rows[i].ItemArray[1].ToString();
                    item.Value = region.Rows[i].ItemArray[0].ToString();

                    item2.Text = region.Rows[i].ItemArray[1].ToString();
                    item2.Value = region.Rows[i].ItemArray[0].ToString();

                    item3.Text = region.Rows[i].ItemArray[1].ToString();
                    item3.Value = region.Rows[i].ItemArray[0].ToString();
                    this.cbxAgelgayBirthRegion.Items.Add(item);
                    this.cbxAgelgayLivingRegion.Items.Add(item2);
                    this.cbxReferenceLivingRegion.Items.Add(item3);
                }
            }
        }
        /// <summary>
        /// Replaces the birth zone items with the zones of regionId. When zones exist the birth
        /// woreda combo is cleared too, since its items belong to the previously chosen zone. When
        /// none exist the zone combo gets one placeholder item with Value "-1"; choosing it sends
        /// -1 on to FillBirthWoredaFromSelectedZone. The woreda combo is left as it was in that
        /// case.
        /// </summary>
        public void FillBirthZoneFromSelectedRegion(int regionId)
        {
            ZoneController zoneController = new ZoneController();
            DataTable zone = zoneController.loadZoneRegionData(regionId);
            if (zone.Rows.Count > 0)
            {
                this.cbxAgelgayBirthZone.Items.Clear();
                this.cbxAgelgayBirthWoreda.Items.Clear();
                for (int i = 0; i < zone.Rows.Count; i++)
                {
                    //zone
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = zone.Rows[i].ItemArray[0].ToString();
                    item.Text = zone.Rows[i].ItemArray[1].ToString();
                    this.cbxAgelgayBirthZone.Items.Add(item);
                }
            }
            else
            {
                this.cbxAgelgayBirthZone.Items.Clear();
                //zone
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                this.cbxAgelgayBirthZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Same steps as FillBirthZoneFromSelectedRegion, applied to the living zone and living
        /// woreda combos.
        /// </summary>
        public void FillLivingZoneFromSelectedRegion(int regionId)
        {
            ZoneController zoneController = new ZoneController();
            DataTable zone = zoneController.loadZoneRegionData(regionId);
            if (zone.Rows.Count > 0)
            {
                this.cbxAgelgayLivingZone.Items.Clear();
                this.cbxAgelgayLivingWoreda.Items.Clear();
                for (int i = 0; i < zone.Rows.Count; i++)
                {
                    //zone
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = zone.Rows[i].ItemArray[0].ToString();
                    item.Text = zone.Rows[i].ItemArray[1].ToString();
                    this.cbxAgelgayLivingZone.Items.Add(item);
                }
            }
            else
            {
                this.cbxAgelgayLivingZone.Items.Clear();
                //zone
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                this.cbxAgelgayLivingZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Same steps for the reference zone and woreda combos, used both by the reference region
        /// handler and when a reference record is loaded.
        /// </summary>
        public void FillReferenceZoneFromSelectedRegion(int regionId)
        {
            ZoneController zoneController = new ZoneController();
            DataTable zone = zoneController.loadZoneRegionData(regionId);
            if (zone.Rows.Count > 0)
            {
                this.cbxReferenceZone.Items.Clear();
                this.cbxReferenceWoreda.Items.Clear();
                this.cbxReferenceZone.Items.Clear();
                for (int i = 0; i < zone.Rows.Count; i++)
                {
                    //zone
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = zone.Rows[i].ItemArray[0].ToString();
                    item.Text = zone.Rows[i].ItemArray[1].ToString();
                    this.cbxReferenceZone.Items.Add(item);
                }
            }
            else
            {
                this.cbxReferenceZone.Items.Clear();
                //zone
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                this.cbxReferenceZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Replaces the birth woreda items with the woredas of zoneId, or with a single placeholder
        /// whose Value is "-1" when the lookup returns no rows; both branches clear first, so the
        /// combo never keeps woredas of another zone.
        /// </summary>
        public void FillBirthWoredaFromSelectedZone(int zoneId)
        {
            //Woreda Conroller
            WoredaController woredaController = new WoredaController();
            DataTable regionZone = woredaController.loadWoredaZoneData(zoneId);
            if (regionZone.Rows.Count > 0)
            {
                this.cbxAgelgayBirthWoreda.Items.Clear();
                for (int i = 0; i < regionZone.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = regionZone.Rows[i].ItemArray[0].ToString();
                    item.Text = regionZone.Rows[i].ItemArray[1].ToString();
                    this.cbxAgelgayBirthWoreda.Items.Add(item);
                }
            }
            else
            {
                this.cbxAgelgayBirthWoreda.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                this.cbxAgelgayBirthWoreda.Items.Add(item);
            }
        }
        /// <summary>
        /// Same as FillBirthWoredaFromSelectedZone, for the living woreda combo.
        /// </summary>
        public void FillLivingWoredaFromSelectedZone(int zoneId)
        {
            WoredaController woredaController = new WoredaController();
            DataTable regionZone = woredaController.loadWoredaZoneData(zoneId);
            if (regionZone.Rows.Count > 0)
            {
                this.cbxAgelgayLivingWoreda.Items.Clear();
                for (int i = 0; i < regionZone.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = regionZone.Rows[i].ItemArray[0].ToString();
                    item.Text = regionZone.Rows[i].ItemArray[1].ToString();
                    this.cbxAgelgayLivingWoreda.Items.Add(item);
                }
            }
            else
            {
                this.cbxAgelgayLivingWoreda.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                this.cbxAgelgayLivingWoreda.Items.Add(item);
            }
        }
        /// <summary>
        /// Same as FillBirthWoredaFromSelectedZone, for the reference woreda combo.
        /// </summary>
        public void FillReferenceWoredaFromSelectedZone(int zoneId)
        {
            WoredaController woredaController = new WoredaController();
            DataTable regionZone = woredaController.loadWoredaZoneData(zoneId);
            if (regionZone.Rows.Count > 0)
            {
                this.cbxReferenceWoreda.Items.Clear();
                for (int i = 0; i < regionZone.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = regionZone.Rows[i].ItemArray[0].ToString();
                    item.Text = regionZone.Rows[i].ItemArray[1].ToString();
                    this.cbxReferenceWoreda.Items.Add(item);
                }
            }
            else
            {
                this.cbxReferenceWoreda.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                this.cbxReferenceWoreda.Items.Add(item);
            }
        }

        private void FillReferencePhoneGrid()
        {
        }

        /// <summary>
        /// Appends the phone in the input controls to the agelgay phone grid. The grid has no
        /// separate data store, so its current rows are copied cell by cell into a new table with
        /// the same four columns and the new row is added at the end before rebinding; the column
        /// names must match the grid's cell keys. cbxAgelgayPhoneType must have a selected item,
        /// which the caller checks.
        /// </summary>
        private void FillAgelgayPhoneGrid()
        {
            //Create memory table
            DataTable table = new DataTable();
                table.Columns.Add("PhoneType");
                table.Columns.Add("Phone");
                table.Columns.Add("PhoneTypeId");
                table.Columns.Add("Id");
            
            //Save data from grid table into memory
            foreach (GridDataItem dataItem in grvAgelgayPhoneNumber.MasterTableView.Items)
            {

                TableCell phoneType = (TableCell)dataItem["PhoneType"];
                TableCell phone = (TableCell)dataItem["Phone"];
                TableCell phoneTypeId = (TableCell)dataItem["PhoneTypeId"];
                TableCell id = (TableCell)dataItem["Id"];
                // PhoneType keeps the type name for display, while PhoneTypeId keeps the id that
                // AgelgayPhoneData later sends for saving.
                table.Rows.Add(new[] { phoneType.Text, phone.Text, phoneTypeId.Text, id.Text });
            }

            //New data insert
            table.Rows.Add(new[] { cbxAgelgayPhoneType.SelectedItem.Text, txtAgelgayPhoneNumber.Text, cbxAgelgayPhoneType.SelectedValue, ViewState["Id"].ToString() });
            grvAgelgayPhoneNumber.DataSource = table;
            grvAgelgayPhoneNumber.DataBind();

        }
        #region Clear Functions
        /// <summary>
        /// Resets the agelgay names, both maereg combos, education, gender, salary,
        /// cbxAgelglotZerfe and both date pickers after a successful save. Address fields,
        /// description, the phone grid and training ticks are not touched, and every list keeps its
        /// items.
        /// </summary>
        private void ClearAgelgayBasicComponents()
        {
            txtAgelgayFirstName.Text = String.Empty;
            txtAgelgayMiddleName.Text = String.Empty;
            txtAgelgayLastName.Text = String.Empty;
            cbxAlemawiMaereg.ClearCheckedItems();
            cbxMenfesawiMaereg.ClearCheckedItems();
            txtAgelgayKirstnaSim.Text = String.Empty;
            dpAgelgayBirthDate.Text = String.Empty;
            cbxAgelgayAskualaTemhrtDereja.ClearCheckedItems();
            txtAgelgayFirstName.Text = String.Empty;
            rbxAgelgayGender.ClearSelection();
            txtAgelgaySalary.Text = String.Empty;
            cbxAgelglotZerfe.ClearSelection();
            dpEmployementDate.Text = String.Empty;
  

        }
        /// <summary>
        /// Runs the same resets as ClearAgelgayBasicComponents; the button mode is left unchanged,
        /// so after an entry has been picked the update button stays enabled.
        /// </summary>
        protected void btnClearbasicData_Click(object sender, EventArgs e)
        {
            txtAgelgayFirstName.Text = String.Empty;
            txtAgelgayMiddleName.Text = String.Empty;
            txtAgelgayLastName.Text = String.Empty;
            cbxAlemawiMaereg.ClearCheckedItems();
            cbxMenfesawiMaereg.ClearCheckedItems();
            txtAgelgayKirstnaSim.Text = String.Empty;
            dpAgelgayBirthDate.Text = String.Empty;
            cbxAgelgayAskualaTemhrtDereja.ClearCheckedItems();
            txtAgelgayFirstName.Text = String.Empty;
            rbxAgelgayGender.ClearSelection();
            txtAgelgaySalary.Text = String.Empty;
            cbxAgelglotZerfe.ClearSelection();
            dpEmployementDate.Text = String.Empty;
        }



        /// <summary>
        /// Adds a phone only when a phone type is picked and the typed number is not already in the
        /// grid. The duplicate test is an exact string match, so "12 34" and "1234" count as
        /// different numbers. After adding, ClearAgelgayPhoneData empties the inputs and resets
        /// ViewState["Id"], so the next phone is treated as new.
        /// </summary>
        protected void btnAddPhoneAdress_Click(object sender, EventArgs e)
        {

            if (cbxAgelgayPhoneType.SelectedItem == null)
            {
                RadNotification1.Text = "መረጃው አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
            else if (!IsAgelgayDataExisist(txtAgelgayPhoneNumber.Text))
            {

                FillAgelgayPhoneGrid();
                ClearAgelgayPhoneData();
            }
            else
            {
                RadNotification1.Text = "The telephon already Entered!";
                RadNotification1.ContentIcon = "Info";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Resetting ViewState["Id"] here is what ends an edit: without it the next added phone
        /// would carry the id of the phone edited last.
        /// </summary>
        private void ClearAgelgayPhoneData()
        {
            cbxAgelgayPhoneType.ClearSelection();
            txtAgelgayPhoneNumber.Text = string.Empty;
            ViewState["Id"] = "";
        }

        /// <summary>
        /// Moves a grid row back into the input controls for editing. The link button's
        /// NamingContainer is the grid row, whose cells supply the number, the type id and the
        /// stored id. The row is then removed from the grid by rebuilding it without that RowIndex;
        /// until the user adds it again, the phone is absent from the grid and so from
        /// AgelgayPhoneData.
        /// </summary>
        protected void btnEdit_onClick(object sender, EventArgs e)
        {
            LinkButton button = (LinkButton)sender;
            GridDataItem item = (GridDataItem)button.NamingContainer;
            TableCell telephone = (TableCell)item["Phone"];
            TableCell phoneType = (TableCell)item["PhoneTypeId"];
            TableCell id = (TableCell)item["Id"];
            cbxAgelgayPhoneType.SelectedValue = phoneType.Text;
            txtAgelgayPhoneNumber.Text = telephone.Text;
            // Kept so that re-adding the edited phone through FillAgelgayPhoneGrid carries its
            // stored id instead of an empty one.
            ViewState["Id"] = id.Text;
            item.RemoveChildEditItems();
            ReArangeAgelgayGridRow(item.RowIndex);
        }

        protected void btnEditReference_onClick(object sender, EventArgs e)
        {
        }

        protected void btnClearEmployementData_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Clears every training tick and also puts the family section back into save mode.
        /// </summary>
        protected void btnClearAgelgayYetemarutAbnetTimhrotchEmployementData_Click(object sender, EventArgs e)
        {
            cbListYetemarutAbnetTimhrtoch.ClearSelection();
            RenderFamilySave();
        }

        protected void btnClearFamily_Click(object sender, EventArgs e)
        {
            ClearFamilyComponents();
        }
        /// <summary>
        /// Clears the typed reference fields, gender and Metedaderia selection, together with the
        /// selection in cbxAgelgayFullName.
        /// </summary>
        protected void btnClearReferenceBasicData_Click(object sender, EventArgs e)
        {
            cbxAgelgayFullName.ClearSelection();
            txtReferenceFirstName.Text = String.Empty;
            txtReferenceMiddleName.Text = String.Empty;
            txtReferenceLastName.Text = String.Empty;
            txtReferenceKirstnaSim.Text = String.Empty;
            dbReferenceBirthDate.Text = String.Empty;
            cbxReferenceMetedaderya.ClearSelection();
            txtReferenceWorhawiGebi.Text = String.Empty;
            rbxReferenceGender.ClearSelection();
            txtReferenceMessriaBet.Text = String.Empty;
        }

        /// <summary>
        /// Clears reference country, region, zone, woreda, phone and description; the zone and
        /// woreda combos keep their items, only the selection goes.
        /// </summary>
        protected void btnClearReferenceAdrashaData_Click(object sender, EventArgs e)
        {
            cbxReferenceCountry.ClearSelection();
            cbxReferenceLivingRegion.ClearSelection();
            cbxReferenceZone.ClearSelection();
            cbxReferenceWoreda.ClearSelection();
            txtReferencePhoneNumber.Text = String.Empty;
            txtReferenceDescription.Text = String.Empty;
        }
        protected void btnCleareReferencePhoneData_Click(object sender, EventArgs e)
        {
            ClearReferencePhoneData();
        }
        protected void btnAddReferencePhoneData_Click(object sender, EventArgs e)
        {
        }
        protected void ReArangeReferenceGridRow(int index)
        {
        }
        /// <summary>
        /// Rebuilds the agelgay phone grid from its own rows, skipping the row whose RowIndex
        /// equals index. For example with rows at indexes 0, 1 and 2 and index 1, the grid is
        /// rebound with the former rows 0 and 2, which then become rows 0 and 1. An index matching
        /// no row rebinds every row unchanged.
        /// </summary>
        protected void ReArangeAgelgayGridRow(int index)
        {

            //Create memory table
            DataTable table = new DataTable();
            table.Columns.Add("PhoneType");
            table.Columns.Add("Phone");
            table.Columns.Add("PhoneTypeId");
            table.Columns.Add("Id");
            //Save data from grid table into memory
            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                if (item.RowIndex != index)
                {
                    TableCell phoneType = (TableCell)item["PhoneType"];
                    TableCell phone = (TableCell)item["Phone"];
                    TableCell phoneTypeId = (TableCell)item["PhoneTypeId"];
                    TableCell id = (TableCell)item["Id"];
                    table.Rows.Add(new[] { phoneType.Text, phone.Text, phoneTypeId.Text, id.Text });
                }
            }

            grvAgelgayPhoneNumber.DataSource = table;
            grvAgelgayPhoneNumber.DataBind();
        }
        /// <summary>
        /// Scans the agelgay phone grid for a Phone cell equal to telephone, returning true at the
        /// first match and false for an empty grid or no match. The comparison is ordinal and exact
        /// with no trimming, so leading or trailing spaces make a number distinct.
        /// </summary>
        protected bool IsAgelgayDataExisist(string telephone)
        {
            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                TableCell phone = (TableCell)item["Phone"];
                if (phone.Text == telephone)
                {
                    return true;
                }
            }
            return false;
        }
        protected bool IsReferenceDataExisist(string telephone)
        {
            return false;
        }
        private void ClearReferencePhoneData()
        {
        }
        /// <summary>
        /// Clears the family entry form but leaves lbxFamilyInformation and the button mode as they
        /// are; AgelgayFamilyData reads its Id from that list box, so an update after clearing
        /// still targets the family entry that was picked.
        /// </summary>
        private void ClearFamilyComponents()
        {
            // These lists are deselected and keep their items.
            cbxAgelgayFullName.ClearSelection();
            cbxFamilyRelationship.ClearSelection();
            txtFamilyFirstName.Text = string.Empty;
            txtFamilyMiddleName.Text = string.Empty;
            txtFamilyLastName.Text = string.Empty;
            txtFamilyKirstinaSim.Text = string.Empty;
            rbxFamilyGender.ClearSelection();
            dpFamBirthDate.Text = string.Empty;
            cbxFamilyEducationLevel.SelectedValue = string.Empty;
            cbxFamilyMetedaderya.ClearSelection();
            txtFamilyDescription.Text = string.Empty;
        }
        /// <summary>
        /// Clears both the birth and the living address groups; the zone and woreda combos keep the
        /// items loaded for the earlier region and zone, only their selections go.
        /// </summary>
        protected void btnClearBirthData_Click(object sender, EventArgs e)
        {
            cbxAgelgayBirthCountry.ClearSelection();
            cbxAgelgayBirthRegion.ClearSelection();
            cbxAgelgayBirthZone.ClearSelection();
            cbxAgelgayBirthWoreda.ClearSelection();
            txtAgelgayBirthKebele.Text = String.Empty;
            cbxAgelgayLivingCountry.ClearSelection();
            cbxAgelgayLivingRegion.ClearSelection();
            cbxAgelgayLivingZone.ClearSelection();
            cbxAgelgayLivingWoreda.ClearSelection();
            txtAgelgayLivingKebele.Text = String.Empty;
            txtAgelgayLivingHouseNumber.Text = String.Empty;
        }

        protected void btnClearLivingData_Click(object sender, EventArgs e)
        {
        }

        protected void btnClearPhoneData_Click(object sender, EventArgs e)
        {
            ClearAgelgayPhoneData();
        }

        /// <summary>
        /// Picks the zone caption, then reloads birth zones for the chosen region. The caption test
        /// compares the item text with two fixed region names character for character, including
        /// the double space in the first, so a renamed region falls back to the other caption.
        /// SelectedItem must not be null and SelectedValue must parse as an integer, which holds
        /// for items added by AddRegionListItems.
        /// </summary>
        protected void cbxBirthRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxAgelgayBirthRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxAgelgayBirthRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderAgelgayBirthKetemaMesetedader();
            else
                RenderAgelgayBirthKetemaMesetedaderNon();
            FillBirthZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayBirthRegion.SelectedValue));
        }

        /// <summary>
        /// Same steps for the living region combo, its caption and its zones.
        /// </summary>
        protected void cbxLivingRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxAgelgayLivingRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxAgelgayLivingRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderAgelgayLivingKetemaMesetedader();
            else
                RenderAgelgayLivingKetemaMesetedaderNon();
            FillLivingZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayLivingRegion.SelectedValue));
        }

        /// <summary>
        /// Same steps for the reference region combo, its caption and its zones.
        /// </summary>
        protected void cbxReferenceRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxReferenceLivingRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxReferenceLivingRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderReferenceLivingKetemaMesetedader();
            else
                RenderReferenceLivingKetemaMesetedaderNon();
            FillReferenceZoneFromSelectedRegion(Convert.ToInt32(cbxReferenceLivingRegion.SelectedValue));
        }

        /// <summary>
        /// Reloads birth woredas for the chosen zone. A placeholder zone has Value "-1", which
        /// Convert.ToInt32 turns into -1 and passes on as the zone id.
        /// </summary>
        protected void cbxBirthZone_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillBirthWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayBirthZone.SelectedValue));
        }

        protected void cbxLivingZone_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillLivingWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayLivingZone.SelectedValue));
        }

        protected void cbxReferenceZone_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillReferenceWoredaFromSelectedZone(Convert.ToInt32(cbxReferenceZone.SelectedValue));
        }
        protected void RadioButtonList2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #region Save
        /// <summary>
        /// Saves a new agelgay only when both first and middle names are non-empty; the &amp;
        /// operator evaluates both tests. Photo bytes come from Session["photoFile"], set by
        /// btnPreview_Click, and are null if no preview was made. The controller receives the field
        /// dictionary, the phone table rebuilt from the grid and the ticked trainings.
        /// </summary>
        protected void btnSaveAgelgayInformaton_Click(object sender, EventArgs e)
        {
            if (txtAgelgayFirstName.Text != "" & txtAgelgayMiddleName.Text != "")
            {
                AgelgayInformationController agelgayController = new AgelgayInformationController();
                byte[] fileByte = (byte[])Session["photoFile"];
                if (agelgayController.SaveAgelgayData(AgelgayData(), AgelgayPhoneData(), AgelgayAbnetTemhrtoch(), fileByte))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    RenderAgelgaySave();
                    FillAgelgayListBox();
                    // Clearing the session photo after success stops the next saved record from
                    // taking the same image.
                    Session["photoFile"] = null;
                    ClearAgelgayBasicComponents();
                    // Adds the current agelgay rows to the family and reference name combos after
                    // the new record is stored.
                    LoadAgelgayFamilyAndReference();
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
                RadNotification1.Text = "ስም ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Checks in order: an agelgay must be picked in cbxAgelgayFullName with non-empty text,
        /// then family first name, last name and relationship must be filled. Each failed check
        /// shows its own message and stops. The Id in AgelgayFamilyData is whatever
        /// lbxFamilyInformation holds selected, which is empty when nothing has been picked.
        /// </summary>
        protected void btnSaveFamily_Click(object sender, EventArgs e)
        {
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
                        // The form keeps its values after success; only the button mode and the
                        // family list are refreshed.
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
        /// Saves a reference without field checks; the controller receives the reference dictionary
        /// and the table from ReferencePhoneData, which has no columns or rows.
        /// </summary>
        protected void btnSaveReferenceInformation_Click(object sender, EventArgs e)
        {
                    AgelgayInformationController agelgayController = new AgelgayInformationController();
                    if (agelgayController.SaveReferenceData(AgelgayReferenceData(), ReferencePhoneData()))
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

        #endregion
        #region SelectedIndexChanged
        /// <summary>
        /// Copies the picked agelgay into every form field. Columns are read by position from the
        /// first row of LoaAgelgayInformation: 1 and 2 the maereg ids, 3 to 6 names, 7 gender, 8
        /// birth date, 9 education, 10 employment date, 11 zerf id, 12 salary, 13 to 17 birth
        /// address, 18 to 23 living address, 24 description and 30 the photo. The table must hold
        /// at least one row. Dates pass through ChangeToEthiopian before display.
        /// </summary>
        protected void lbxAgegayInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelgayInformationController agelgayContoller = new AgelgayInformationController();
            int Id = Convert.ToInt32(lbxAgegayInformation.SelectedValue);
            DataTable agegayData = agelgayContoller.LoaAgelgayInformation(Id);
            cbxMenfesawiMaereg.SelectedValue = agegayData.Rows[0].ItemArray[1].ToString();
            cbxAlemawiMaereg.SelectedValue = agegayData.Rows[0].ItemArray[2].ToString();
            txtAgelgayFirstName.Text = agegayData.Rows[0].ItemArray[3].ToString();
            txtAgelgayMiddleName.Text = agegayData.Rows[0].ItemArray[4].ToString();
            txtAgelgayLastName.Text = agegayData.Rows[0].ItemArray[5].ToString();
            txtAgelgayKirstnaSim.Text = agegayData.Rows[0].ItemArray[6].ToString();
            rbxAgelgayGender.SelectedValue = agegayData.Rows[0].ItemArray[7].ToString();
            dpAgelgayBirthDate.Text = ChangeToEthiopian(agegayData.Rows[0].ItemArray[8].ToString());
            cbxAgelgayAskualaTemhrtDereja.SelectedValue = agegayData.Rows[0].ItemArray[9].ToString();
            dpEmployementDate.Text = ChangeToEthiopian(agegayData.Rows[0].ItemArray[10].ToString());
            cbxAgelglotZerfe.SelectedValue = agegayData.Rows[0].ItemArray[11].ToString();
            txtAgelgaySalary.Text = agegayData.Rows[0].ItemArray[12].ToString();
            cbxAgelgayBirthCountry.SelectedValue = agegayData.Rows[0].ItemArray[13].ToString();
            // The order region, fill zones, zone, fill woredas, woreda matters: each combo only
            // has the item for the stored value after the level above has been filled. An empty
            // stored region or zone skips the fill, leaving the combo's earlier items.
            cbxAgelgayBirthRegion.SelectedValue = agegayData.Rows[0].ItemArray[14].ToString();
            if (cbxAgelgayBirthRegion.SelectedValue != "") FillBirthZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayBirthRegion.SelectedValue));
            cbxAgelgayBirthZone.SelectedValue = agegayData.Rows[0].ItemArray[15].ToString();
            if (cbxAgelgayBirthZone.SelectedValue != "") FillBirthWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayBirthZone.SelectedValue));
            cbxAgelgayBirthWoreda.SelectedValue = agegayData.Rows[0].ItemArray[16].ToString();
            txtAgelgayBirthKebele.Text = agegayData.Rows[0].ItemArray[17].ToString();
            cbxAgelgayLivingCountry.SelectedValue = agegayData.Rows[0].ItemArray[18].ToString();
            cbxAgelgayLivingRegion.SelectedValue = agegayData.Rows[0].ItemArray[19].ToString();
            if (cbxAgelgayLivingRegion.SelectedValue != "") FillLivingZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayLivingRegion.SelectedValue));
            cbxAgelgayLivingZone.SelectedValue = agegayData.Rows[0].ItemArray[20].ToString();
            if (cbxAgelgayLivingZone.SelectedValue != "") FillLivingWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayLivingZone.SelectedValue));
            cbxAgelgayLivingWoreda.SelectedValue = agegayData.Rows[0].ItemArray[21].ToString();
            txtAgelgayLivingKebele.Text = agegayData.Rows[0].ItemArray[22].ToString();
            txtAgelgayLivingHouseNumber.Text = agegayData.Rows[0].ItemArray[23].ToString();
            txtAgelgayDescription.Text = agegayData.Rows[0].ItemArray[24].ToString();
            try
            //for remporary solution it stil display binary data as string when the image is not assigned
            {
                // A database null arrives as DBNull.Value, not null, so this test passes; the
                // byte[] cast then throws and the catch unbinds the photo grid.
                if (agegayData.Rows[0].ItemArray[30] != null)
                {
                    byte[] image = (byte[])agegayData.Rows[0].ItemArray[30];
                    // Kept under employeePhotoFile, a different session key from photoFile, which
                    // save and update read.
                    Session["employeePhotoFile"] = image;
                    DataTable imagefile = new DataTable();
                    imagefile.Columns.Add("imageName", typeof(string));
                    imagefile.Columns.Add("employeePhoto", typeof(byte[]));
                    // One-row table with a blank name and the employeePhoto bytes, the same shape
                    // btnPreview_Click binds to the photo grid.
                    imagefile.Rows.Add(new object[] { " ", image });
                    gridEmployeePhoto.DataSource = imagefile;
                    gridEmployeePhoto.DataBind();
                }
            }
            catch (Exception)
            {
                gridEmployeePhoto.DataSource = null;
                gridEmployeePhoto.DataBind();
            }
            //Abentemhrtoch
            YeabnetTemhrtDerejawochController abtemerContoller = new YeabnetTemhrtDerejawochController();
            // Stored trainings for this agelgay; column 1 holds the training id compared with each
            // check box Value below.
            DataTable abenwoch = agelgayContoller.LoadAbnetData(Id);
            DataTable abetwochDreja = abtemerContoller.LoadAbnetTemhrtDerejawochData();
            // Unticks boxes 0 to n-1, where n is the row count of a fresh training load; this
            // assumes the check box list still holds the n items LoadAbnetTemhrtDerejawoch built
            // from that same table.
            for (int j = 0; j < abetwochDreja.Rows.Count; j++)
            {
                this.cbListYetemarutAbnetTimhrtoch.Items[j].Selected = false;
            }
            if (abenwoch.Rows.Count > 0)
            {
                for (int k = 0; k < abenwoch.Rows.Count; k++)
                {
                    // A stored training id ticks the box whose Value holds the same id.
                    for (int d = 0; d < this.cbListYetemarutAbnetTimhrtoch.Items.Count; d++)
                    {
                        if (abenwoch.Rows[k].ItemArray[1].ToString() == this.cbListYetemarutAbnetTimhrtoch.Items[d].Value)
                        {
                            this.cbListYetemarutAbnetTimhrtoch.Items[d].Selected = true;
                        }
                    }
                }
            }
            txtAgelgayMiddleName.Text = agegayData.Rows[0].ItemArray[4].ToString();
            txtAgelgayLastName.Text = agegayData.Rows[0].ItemArray[5].ToString();
            // Bound straight from LoadAdressData; the grid's later rebuilds read its cells by the
            // keys PhoneType, Phone, PhoneTypeId and Id.
            grvAgelgayPhoneNumber.DataSource = agelgayContoller.LoadAdressData(Convert.ToInt32(lbxAgegayInformation.SelectedValue));
            grvAgelgayPhoneNumber.DataBind();
            // Switched to update mode only after all fields are loaded, so the update button acts
            // on this record with its Id taken from the list box.
            RenderAgelgayUpdate();
            RenderAgelgayUpdate();
        }

        /// <summary>
        /// Switches to update mode before loading, then fills the family form from the first row of
        /// LoadFamilyInformation(Id): column 1 relationship id, 2 agelgay id, 3 to 6 names, 7
        /// gender, 8 birth date, 9 education id, 10 Metedaderia id, 11 description. An empty result
        /// leaves the form as it was, still in update mode.
        /// </summary>
        protected void lbxFamilyInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RenderFamilyUpdate();
            //Load Selected Id
            int Id = Convert.ToInt32(lbxFamilyInformation.SelectedValue);
            AgelgayInformationController agelgayContoller = new AgelgayInformationController();

            DataTable data = agelgayContoller.LoadFamilyInformation(Id);
            if (data.Rows.Count > 0)
            {
                cbxFamilyRelationship.SelectedValue = data.Rows[0].ItemArray[1].ToString();
                cbxAgelgayFullName.SelectedValue = data.Rows[0].ItemArray[2].ToString();
                txtFamilyFirstName.Text = data.Rows[0].ItemArray[3].ToString();
                txtFamilyMiddleName.Text = data.Rows[0].ItemArray[4].ToString();
                txtFamilyLastName.Text = data.Rows[0].ItemArray[5].ToString();
                txtFamilyKirstinaSim.Text = data.Rows[0].ItemArray[6].ToString();
                rbxFamilyGender.SelectedValue = data.Rows[0].ItemArray[7].ToString();
                dpFamBirthDate.Text = ChangeToEthiopian(data.Rows[0].ItemArray[8].ToString());
                cbxFamilyEducationLevel.SelectedValue = data.Rows[0].ItemArray[9].ToString();
                cbxFamilyMetedaderya.SelectedValue = data.Rows[0].ItemArray[10].ToString();
                txtFamilyDescription.Text = data.Rows[0].ItemArray[11].ToString();
            }
        }
        /// <summary>
        /// Loads a reference by id the same way: column 1 agelgay id, 2 to 5 names, 6 gender, 7
        /// birth date, 8 MessriaBet text, 9 Metedaderia id, 10 WorhawiGebi text, 11 to 16 address,
        /// 17 description, 18 phone. Update mode is set both before and after loading.
        /// </summary>
        protected void lbxReferenceInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RenderReferenceUpdate();
            //Load Selected Id
            int Id = Convert.ToInt32(lbxReferenceInformation.SelectedValue);
            AgelgayInformationController agelgayContoller = new AgelgayInformationController();
            DataTable data = agelgayContoller.LoadReferenceInformation(Id);
            if (data.Rows.Count > 0)
            {
                cbxAgelgayNameReference.SelectedValue  = data.Rows[0].ItemArray[1].ToString();
                txtReferenceFirstName.Text = data.Rows[0].ItemArray[2].ToString();
                txtReferenceMiddleName.Text = data.Rows[0].ItemArray[3].ToString();
                txtReferenceLastName.Text = data.Rows[0].ItemArray[4].ToString();
                txtReferenceKirstnaSim.Text = data.Rows[0].ItemArray[5].ToString();
                rbxReferenceGender.SelectedValue = data.Rows[0].ItemArray[6].ToString();
                dbReferenceBirthDate.Text = ChangeToEthiopian(data.Rows[0].ItemArray[7].ToString());
                txtReferenceMessriaBet.Text = data.Rows[0].ItemArray[8].ToString();
                cbxReferenceMetedaderya.SelectedValue = data.Rows[0].ItemArray[9].ToString();
                txtReferenceWorhawiGebi.Text = data.Rows[0].ItemArray[10].ToString();
                cbxReferenceCountry.SelectedValue = data.Rows[0].ItemArray[11].ToString();
                // Region, then zone, then woreda, filling each level before selecting the next, as
                // in the agelgay loader.
                cbxReferenceLivingRegion.SelectedValue = data.Rows[0].ItemArray[12].ToString();
                if (cbxReferenceLivingRegion.SelectedValue != "") FillReferenceZoneFromSelectedRegion(Convert.ToInt32(cbxReferenceLivingRegion.SelectedValue));
                cbxReferenceZone.SelectedValue = data.Rows[0].ItemArray[13].ToString();
                if (cbxReferenceZone.SelectedValue != "") FillReferenceWoredaFromSelectedZone(Convert.ToInt32(cbxReferenceZone.SelectedValue));
                cbxReferenceWoreda.SelectedValue = data.Rows[0].ItemArray[14].ToString();
                txtReferenceKebele.Text = data.Rows[0].ItemArray[15].ToString();
                txtReferenceHouseNo.Text = data.Rows[0].ItemArray[16].ToString();
                txtReferenceDescription.Text = data.Rows[0].ItemArray[17].ToString();
                txtReferencePhoneNumber.Text = data.Rows[0].ItemArray[18].ToString();
            }
            RenderReferenceUpdate();
            RenderReferenceUpdate();
        }

        #endregion
        protected void txtAgelgayDescription_TextChanged(object sender, EventArgs e)
        {
        }
        protected void grvReferencePhone_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
        }
        #region UtilityFunctionsForDates
        /// <summary>
        /// Turns a date text into the form DateConverter.ConvertToEthiopian2 expects: null or empty
        /// gives "", anything else is parsed with Convert.ToDateTime under the current culture and
        /// rewritten as two-digit month, two-digit day and four-digit year. The slashes in the
        /// format stand for the current culture's date separator, so the text passed on depends on
        /// the server culture. Text that does not parse throws FormatException to the caller.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null)
                return "";
            else if (date.Equals(""))
                return "";
            DateConverter converter = new DateConverter();
            string englishDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return converter.ConvertToEthiopian2(englishDate);
        }
        /// <summary>
        /// Rebuilds the family list from LoadFamilyInformation(), id as Value and column 1 as Text.
        /// The clear happens only when rows came back, so an empty table keeps the previous
        /// entries.
        /// </summary>
        private void FillFamilyListBox()
        {
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            //Load data from agelgay information table and insert into list box
            DataTable familyInformation = agelgayInformation.LoadFamilyInformation();
            if (familyInformation.Rows.Count > 0)
            {
                lbxFamilyInformation.Items.Clear();
                for (int i = 0; i < familyInformation.Rows.Count; i++)
                {
                    //Fill list box
                    ListItem l_item = new ListItem();
                    l_item.Value = familyInformation.Rows[i].ItemArray[0].ToString();
                    l_item.Text = familyInformation.Rows[i].ItemArray[1].ToString();
                    lbxFamilyInformation.Items.Add(l_item);
                }
            }
        }
        /// <summary>
        /// Same pattern for the reference list, filled from LoadReferenceInformation().
        /// </summary>
        private void fillReferenceListBox()
        {
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            //Load data from agelgay information table and insert into list box
            DataTable referneceInformation = agelgayInformation.LoadReferenceInformation();
            if (referneceInformation.Rows.Count > 0)
            {
                lbxReferenceInformation.Items.Clear();
                for (int i = 0; i < referneceInformation.Rows.Count; i++)
                {
                    //Fill list box
                    ListItem l_item = new ListItem();
                    l_item.Value = referneceInformation.Rows[i].ItemArray[0].ToString();
                    l_item.Text = referneceInformation.Rows[i].ItemArray[1].ToString();
                    lbxReferenceInformation.Items.Add(l_item);
                }
            }
        }
        #endregion
        /// <summary>
        /// Adds one item per agelgay to both cbxAgelgayFullName and cbxAgelgayNameReference, using
        /// the same table and columns as FillAgelgayListBox. The Values stored here are what
        /// AgelgayFamilyData and AgelgayReferenceData send as the agelgay link, and what the family
        /// and reference loaders select by.
        /// </summary>
        private void LoadAgelgayFamilyAndReference()
        {
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            //Load data from agelgay information table and insert into list box
            DataTable agelgaysName = agelgayInformation.LoadAgelgayInformation();
            if (agelgaysName.Rows.Count > 0)
            {
                for (int i = 0; i < agelgaysName.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = agelgaysName.Rows[i].ItemArray[1].ToString();
                    item.Value = agelgaysName.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayFullName.Items.Add(item);
                    RadComboBoxItem item2 = new RadComboBoxItem();
                    item2.Text = agelgaysName.Rows[i].ItemArray[1].ToString();
                    item2.Value = agelgaysName.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayNameReference.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Packs the agelgay form into a dictionary whose keys are fixed names passed to the
        /// controller. Every key is added on every call, with null standing for an empty text or
        /// selection, so each key is always present. Dates go as the text shown in the pickers. The
        /// Id entry is the list box selection: empty for a new record, the picked id in update
        /// mode.
        /// </summary>
        private Dictionary<string, string> AgelgayData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            #region Basic Information
            if (!string.IsNullOrEmpty(cbxMenfesawiMaereg.SelectedValue)) data.Add("Agelgay_Menfesawi_Maereg", cbxMenfesawiMaereg.SelectedValue); else data.Add("Agelgay_Menfesawi_Maereg", null);
            if (!string.IsNullOrEmpty(cbxAlemawiMaereg.SelectedValue)) data.Add("Agelgay_Alemawi_Maereg", cbxAlemawiMaereg.SelectedValue); else data.Add("Agelgay_Alemawi_Maereg", null);
            if (!string.IsNullOrEmpty(txtAgelgayFirstName.Text)) data.Add("Agelgay_First_Name", txtAgelgayFirstName.Text); else data.Add("Agelgay_First_Name", null);
            if (!string.IsNullOrEmpty(txtAgelgayMiddleName.Text)) data.Add("Agelgay_Middle_Name", txtAgelgayMiddleName.Text); else data.Add("Agelgay_Middle_Name", null);
            if (!string.IsNullOrEmpty(txtAgelgayLastName.Text)) data.Add("Agelgay_Last_Name", txtAgelgayLastName.Text); else data.Add("Agelgay_Last_Name", null);
            if (!string.IsNullOrEmpty(txtAgelgayKirstnaSim.Text)) data.Add("Agelgay_Kirstna_Sim", txtAgelgayKirstnaSim.Text); else data.Add("Agelgay_Kirstna_Sim", null);
            if (!string.IsNullOrEmpty(rbxAgelgayGender.SelectedValue)) data.Add("Agelgay_Gender", rbxAgelgayGender.SelectedValue); else data.Add("Agelgay_Gender", null);
            if (!string.IsNullOrEmpty(dpAgelgayBirthDate.Text)) data.Add("Agelgay_Yetwulid_Zemen", dpAgelgayBirthDate.Text); else data.Add("Agelgay_Yetwulid_Zemen", null);
            if (!string.IsNullOrEmpty(cbxAgelgayAskualaTemhrtDereja.SelectedValue)) data.Add("Agelgay_Yetmhrt_Dereja", cbxAgelgayAskualaTemhrtDereja.SelectedValue); else data.Add("Agelgay_Yetmhrt_Dereja", null);
            if (!string.IsNullOrEmpty(dpEmployementDate.Text)) data.Add("Agelgay_Yekitir_Ken", dpEmployementDate.Text); else data.Add("Agelgay_Yekitir_Ken", null);
            if (!string.IsNullOrEmpty(cbxAgelglotZerfe.SelectedValue)) data.Add("Agelgay_Yesira_Zerf", cbxAgelglotZerfe.SelectedValue); else data.Add("Agelgay_Yesira_Zerf", null);
            if (!string.IsNullOrEmpty(txtAgelgaySalary.Text)) data.Add("Agelgay_Demoz", txtAgelgaySalary.Text); else data.Add("Agelgay_Demoz", null);
            if (!string.IsNullOrEmpty(cbxAgelgayBirthCountry.SelectedValue)) data.Add("Agelgay_Yetwuld_Hager", cbxAgelgayBirthCountry.SelectedValue); else data.Add("Agelgay_Yetwuld_Hager", null);
            if (!string.IsNullOrEmpty(cbxAgelgayBirthRegion.SelectedValue)) data.Add("Agelgay_Yetwuld_Kelil", cbxAgelgayBirthRegion.SelectedValue); else data.Add("Agelgay_Yetwuld_Kelil", null);
            if (!string.IsNullOrEmpty(cbxAgelgayBirthZone.SelectedValue)) data.Add("Agelgay_Yetwuld_Zone", cbxAgelgayBirthZone.SelectedValue); else data.Add("Agelgay_Yetwuld_Zone", null);
            if (!string.IsNullOrEmpty(cbxAgelgayBirthWoreda.SelectedValue)) data.Add("Agelgay_Yetwuld_Woreda", cbxAgelgayBirthWoreda.SelectedValue); else data.Add("Agelgay_Yetwuld_Woreda", null);
            if (!string.IsNullOrEmpty(txtAgelgayBirthKebele.Text)) data.Add("Agelgay_Yetwuld_Kebele", txtAgelgayBirthKebele.Text); else data.Add("Agelgay_Yetwuld_Kebele", null);
            if (!string.IsNullOrEmpty(cbxAgelgayLivingCountry.SelectedValue)) data.Add("Agelgay_Menoria_Hager", cbxAgelgayLivingCountry.SelectedValue); else data.Add("Agelgay_Menoria_Hager", null);
            if (!string.IsNullOrEmpty(cbxAgelgayLivingRegion.SelectedValue)) data.Add("Agelgay_Menoria_Kelil", cbxAgelgayLivingRegion.SelectedValue); else data.Add("Agelgay_Menoria_Kelil", null);
            if (!string.IsNullOrEmpty(cbxAgelgayLivingZone.SelectedValue)) data.Add("Agelgay_Menoria_Zone", cbxAgelgayLivingZone.SelectedValue); else data.Add("Agelgay_Menoria_Zone", null);
            if (!string.IsNullOrEmpty(cbxAgelgayLivingWoreda.SelectedValue)) data.Add("Agelgay_Menoria_Woreda", cbxAgelgayLivingWoreda.SelectedValue); else data.Add("Agelgay_Menoria_Woreda", null);
            if (!string.IsNullOrEmpty(txtAgelgayLivingKebele.Text)) data.Add("Agelgay_Menoria_Kebele", txtAgelgayLivingKebele.Text); else data.Add("Agelgay_Menoria_Kebele", null);
            if (!string.IsNullOrEmpty(txtAgelgayLivingHouseNumber.Text)) data.Add("Agelgay_Menoria_House_No", txtAgelgayLivingHouseNumber.Text); else data.Add("Agelgay_Menoria_House_No", null);
            if (!string.IsNullOrEmpty(txtAgelgayDescription.Text)) data.Add("Agelgay_Description", txtAgelgayDescription.Text); else data.Add("Agelgay_Description", null);
            #endregion
            data.Add("Id", lbxAgegayInformation.SelectedValue);
            return data;
        }

        /// <summary>
        /// Rebuilds the phones for saving from the grid rows as Phone, PhoneTypeId and Id, dropping
        /// the type name. Id is empty for phones added since load and holds the stored id for
        /// loaded or re-added edited ones. Each call builds a new table, so the row counts used in
        /// btnUpdateAgelgayInformation_Click reflect the grid at that moment.
        /// </summary>
        private DataTable AgelgayPhoneData()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Phone");
            data.Columns.Add("PhoneTypeId");
            data.Columns.Add("Id");
            foreach (GridDataItem dataItem in grvAgelgayPhoneNumber.MasterTableView.Items)
            {

                TableCell phone = (TableCell)dataItem["Phone"];
                TableCell phoneTypeId = (TableCell)dataItem["PhoneTypeId"];
                TableCell id = (TableCell)dataItem["Id"];
                data.Rows.Add(new[] { phone.Text, phoneTypeId.Text, id.Text });
            }
            return data;
        }

        /// <summary>
        /// Returns a table with no columns and no rows, which is what the reference save passes
        /// along.
        /// </summary>
        private DataTable ReferencePhoneData()
        {
            DataTable data = new DataTable();
            return data;
        }
        /// <summary>
        /// Collects ticked trainings into a two-column table, one row per ticked box in list order;
        /// both Name_Id and Name receive the item Value, the training id. No ticks gives an empty
        /// table that still has both columns.
        /// </summary>
        private DataTable AgelgayAbnetTemhrtoch()
        {//Create memory table for inserting Abnetwochdereja
            DataTable table = new DataTable();
            table.Columns.Add("Name_Id");
            table.Columns.Add("Name");
            for (int i = 0; i < cbListYetemarutAbnetTimhrtoch.Items.Count; i++)
            {
                if (cbListYetemarutAbnetTimhrtoch.Items[i].Selected == true)
                {
                    table.Rows.Add(new[] { cbListYetemarutAbnetTimhrtoch.Items[i].Value, cbListYetemarutAbnetTimhrtoch.Items[i].Value });
                }
            }
            return table;
        }

        /// <summary>
        /// Packs the family form under fixed keys, null for empty entries, with Agelgay_Name
        /// holding the agelgay id from cbxAgelgayFullName and Id the selected family entry. The key
        /// names are used as they stand, Famly_Last_Name included.
        /// </summary>
        private Dictionary<string, string> AgelgayFamilyData()
        {
            Dictionary<string, string> dataFamilly= new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(cbxAgelgayFullName.SelectedValue)) dataFamilly.Add("Agelgay_Name", cbxAgelgayFullName.SelectedValue); else dataFamilly.Add("Agelgay_Name", null);
            if (!string.IsNullOrEmpty(cbxFamilyRelationship.SelectedValue)) dataFamilly.Add("Relation_Ship", cbxFamilyRelationship.SelectedValue); else dataFamilly.Add("Relation_Ship", null);
            if (!string.IsNullOrEmpty(txtFamilyFirstName.Text)) dataFamilly.Add("Family_First_Name", txtFamilyFirstName.Text); else dataFamilly.Add("Family_First_Name", null);
            if (!string.IsNullOrEmpty(txtFamilyMiddleName.Text)) dataFamilly.Add("Family_Middle_Name", txtFamilyMiddleName.Text); else dataFamilly.Add("Family_Middle_Name", null);
            if (!string.IsNullOrEmpty(txtFamilyLastName.Text)) dataFamilly.Add("Famly_Last_Name", txtFamilyLastName.Text); else dataFamilly.Add("Famly_Last_Name", null);
            if (!string.IsNullOrEmpty(txtFamilyKirstinaSim.Text)) dataFamilly.Add("Family_Kirstina_Sim", txtFamilyKirstinaSim.Text); else dataFamilly.Add("Family_Kirstina_Sim", null);
            if (!string.IsNullOrEmpty(rbxFamilyGender.SelectedValue)) dataFamilly.Add("Family_Gender", rbxFamilyGender.SelectedValue); else dataFamilly.Add("Family_Gender", null);
            if (!string.IsNullOrEmpty(dpFamBirthDate.Text)) dataFamilly.Add("Family_Birth_Date", dpFamBirthDate.Text); else dataFamilly.Add("Family_Birth_Date", null);
            if (!string.IsNullOrEmpty(cbxFamilyEducationLevel.SelectedValue)) dataFamilly.Add("Family_Temehrt_Dereja", cbxFamilyEducationLevel.SelectedValue); else dataFamilly.Add("Family_Temehrt_Dereja", null);
            if (!string.IsNullOrEmpty(cbxFamilyMetedaderya.SelectedValue)) dataFamilly.Add("Family_Metedaderia", cbxFamilyMetedaderya.SelectedValue); else dataFamilly.Add("Family_Metedaderia", null);
            if (!string.IsNullOrEmpty(txtFamilyDescription.Text)) dataFamilly.Add("Family_Description", txtFamilyDescription.Text); else dataFamilly.Add("Family_Description", null);
            dataFamilly.Add("Id", lbxFamilyInformation.SelectedValue);

            return dataFamilly;
        }
        /// <summary>
        /// Same pattern for references, keyed by Reference_ names plus Agelgay_Reference_Name for
        /// the linked agelgay id and Id for the selected reference entry.
        /// </summary>
        private Dictionary<string, string> AgelgayReferenceData()
        {
            Dictionary<string, string> dataReference = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(cbxAgelgayNameReference.SelectedValue)) dataReference.Add("Agelgay_Reference_Name", cbxAgelgayNameReference.SelectedValue); else dataReference.Add("Agelgay_Reference_Name", null);
                if (!string.IsNullOrEmpty(txtReferenceFirstName.Text)) dataReference.Add("Reference_First_Name", txtReferenceFirstName.Text); else dataReference.Add("Reference_First_Name", null);
                if (!string.IsNullOrEmpty(txtReferenceMiddleName.Text)) dataReference.Add("Reference_Middle_Name", txtReferenceMiddleName.Text); else dataReference.Add("Reference_Middle_Name", null);
                if (!string.IsNullOrEmpty(txtReferenceLastName.Text)) dataReference.Add("Reference_Last_Name", txtReferenceLastName.Text); else dataReference.Add("Reference_Last_Name", null);
                if (!string.IsNullOrEmpty(txtReferenceKirstnaSim.Text)) dataReference.Add("Reference_Kirstina_Sim", txtReferenceKirstnaSim.Text); else dataReference.Add("Reference_Kirstina_Sim", null);
                if (!string.IsNullOrEmpty(rbxReferenceGender.SelectedValue)) dataReference.Add("Reference_Gender", rbxReferenceGender.SelectedValue); else dataReference.Add("Reference_Gender", null);
                if (!string.IsNullOrEmpty(dbReferenceBirthDate.Text)) dataReference.Add("Reference_Birth_Date", dbReferenceBirthDate.Text); else dataReference.Add("Reference_Birth_Date", null);
                if (!string.IsNullOrEmpty(txtReferenceMessriaBet.Text)) dataReference.Add("Reference_Mesria_Bet", txtReferenceMessriaBet.Text); else dataReference.Add("Reference_Mesria_Bet", null);
                if (!string.IsNullOrEmpty(cbxReferenceMetedaderya.SelectedValue)) dataReference.Add("Reference_Metedaderia", cbxReferenceMetedaderya.SelectedValue); else dataReference.Add("Reference_Metedaderia", null);
                if (!string.IsNullOrEmpty(txtReferenceWorhawiGebi.Text)) dataReference.Add("Reference_Worhawi_Gebi", txtReferenceWorhawiGebi.Text); else dataReference.Add("Reference_Worhawi_Gebi", null);
                if (!string.IsNullOrEmpty(cbxReferenceCountry.SelectedValue)) dataReference.Add("Reference_Menoria_Hager", cbxReferenceCountry.SelectedValue); else dataReference.Add("Reference_Menoria_Hager", null);
                if (!string.IsNullOrEmpty(cbxReferenceLivingRegion.SelectedValue)) dataReference.Add("Reference_Menoria_Kelil", cbxReferenceLivingRegion.SelectedValue); else dataReference.Add("Reference_Menoria_Kelil", null);
                if (!string.IsNullOrEmpty(cbxReferenceZone.SelectedValue)) dataReference.Add("Reference_Menoria_Zone", cbxReferenceZone.SelectedValue); else dataReference.Add("Reference_Menoria_Zone", null);
                if (!string.IsNullOrEmpty(cbxReferenceWoreda.SelectedValue)) dataReference.Add("Reference_Menoria_Woreda", cbxReferenceWoreda.SelectedValue); else dataReference.Add("Reference_Menoria_Woreda", null);
                if (!string.IsNullOrEmpty(txtReferenceKebele.Text)) dataReference.Add("Reference_Menoria_Kebele", txtReferenceKebele.Text); else dataReference.Add("Reference_Menoria_Kebele", null);
                if (!string.IsNullOrEmpty(txtReferenceHouseNo.Text)) dataReference.Add("Reference_Menoria_House_No", txtReferenceHouseNo.Text); else dataReference.Add("Reference_Menoria_House_No", null);
                if (!string.IsNullOrEmpty(txtReferenceDescription.Text)) dataReference.Add("Reference_Description", txtReferenceDescription.Text); else dataReference.Add("Reference_Description", null);
                if (!string.IsNullOrEmpty(txtReferencePhoneNumber.Text)) dataReference.Add("Reference_Phone", txtReferencePhoneNumber.Text); else dataReference.Add("Reference_Phone", null);
                dataReference.Add("Id", lbxReferenceInformation.SelectedValue);
            return dataReference;
        }
        /// <summary>
        /// Applies the same checks as btnSaveFamily_Click, then calls UpdateFamilyData with the
        /// family dictionary, whose Id is the entry picked in lbxFamilyInformation. On success the
        /// section returns to save mode and the list is reloaded.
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
        /// Updates the picked agelgay after checking that an entry is selected and that first and
        /// middle names are filled. Stored trainings are removed whenever any exist, before and
        /// regardless of the update's result; the update call then receives the currently ticked
        /// trainings. Phones follow one of three routes, chosen from the stored phone count s and
        /// the grid phone count g.
        /// </summary>
        protected void btnUpdateAgelgayInformation_Click(object sender, EventArgs e)
        {
            if (lbxAgegayInformation.SelectedValue != "")
            {
                if (txtAgelgayFirstName.Text != "" & txtAgelgayMiddleName.Text != "")
                {
                    AgelgayInformationController agelgayController = new AgelgayInformationController();
                    int agelgayId = Convert.ToInt32(lbxAgegayInformation.SelectedValue);
                    DataTable phones = agelgayController.LoadAdressData(agelgayId);
                    DataTable teamirotch = agelgayController.LoadAbnetData(agelgayId);
                    byte[] fileByte = (byte[])Session["photoFile"];
                     
                    if(teamirotch.Rows.Count>0)
                        {
                            agelgayController.RemoveAbnetTemhrtoch(agelgayId);
                        }
                    // s is 0: the grid phones all go through UpdateAgelgayNewPhone. For example s
                    // = 0 and g = 2 sends both grid rows by that call.
                    if (phones.Rows.Count == 0)
                    {
                        if (agelgayController.UpdateAgelgayNewPhone(AgelgayData(), AgelgayPhoneData(), AgelgayAbnetTemhrtoch(), fileByte))
                        {
                            // Cleared only after success, so a failed update keeps the previewed
                            // photo for another try.
                            Session["photoFile"] = null;
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillAgelgayListBox();
                            RenderAgelgaySave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም ";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                        }
                    }
                    else
                        if (phones.Rows.Count != 0 && phones.Rows.Count == AgelgayPhoneData().Rows.Count)
                        {
                            if (agelgayController.UpdateAgelgayInformation(AgelgayData(), AgelgayPhoneData(), AgelgayAbnetTemhrtoch(), fileByte))
                            {
                                Session["photoFile"] = null;
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAgelgayListBox();
                                RenderAgelgaySave();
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
                            // s differs from g, for example s = 2 and g = 3: every stored phone is
                            // removed first, then all grid rows are sent through
                            // UpdateAgelgayNewPhone.
                            agelgayController.RemovePhoneAdrees(agelgayId);
                            if (agelgayController.UpdateAgelgayNewPhone(AgelgayData(), AgelgayPhoneData(), AgelgayAbnetTemhrtoch(), fileByte))
                            {
                                Session["photoFile"] = null;
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAgelgayListBox();
                                RenderAgelgaySave();
                            }
                            else
                            {
                                RadNotification1.Text = "መረጃው አልተሻሻለም New 2";
                                RadNotification1.ContentIcon = "Deny";
                                RadNotification1.Show();

                            }

                        }


                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣  ስም ባዶ መሆን አይችልም";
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

        /// <summary>
        /// Updates the reference picked in lbxReferenceInformation once first and middle names are
        /// filled; the dictionary's Id comes from that selection and the phone number travels
        /// inside it as Reference_Phone.
        /// </summary>
        protected void btnUpdateReferenceInformation_Click(object sender, EventArgs e)
        {
            if (lbxReferenceInformation.SelectedValue != "")
            {
                if (txtReferenceFirstName.Text != "" & txtReferenceMiddleName.Text != "")
                {
                    AgelgayInformationController agelgayController = new AgelgayInformationController();
                    int Id = Convert.ToInt32(lbxReferenceInformation.SelectedValue);
                    DataTable phones = agelgayController.LoadReferenceAdressData(Id);
                    if (agelgayController.UpdateReferenceInformation(AgelgayReferenceData()
                        ))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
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
        /// <summary>
        /// Returns true when endDate is not before startDate. Both texts go through
        /// DateConverter.ConvertToGregorian and are parsed with en-US rules, month before day. The
        /// difference in days is rounded by Convert.ToInt32, which rounds halves to even: an end 12
        /// hours before the start gives -0.5, rounded to 0, so true; a full day earlier gives -1,
        /// so false; equal dates give 0, so true.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        {
            DateConverter dateConverter = new DateConverter();
            int diffDays;
            IFormatProvider culture = new CultureInfo("en-US", true);
            // A text that cannot be parsed gives false.
            TimeSpan difference;
            try
            {
                difference = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(endDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(startDate), culture)));
            }
            catch (Exception)
            {
                return false;
            }
            diffDays = Convert.ToInt32(difference.TotalDays);
            if (diffDays >= 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Checks a newly typed birth date against today. Today is taken in UTC, written with the
        /// server culture's short date pattern and turned into the picker's form by
        /// ChangeToEthiopian, which parses it back under the same culture. A birth date after today
        /// shows a warning only: the text stays in the picker and save is not blocked. A text that
        /// AreDatesCorrect cannot parse also gives the warning.
        /// </summary>
        protected void dpAgelgayBirthDate_TextChanged(object sender, EventArgs e)
        {
            //Check for valid date
            if (!AreDatesCorrect(dpAgelgayBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
            {
                RadNotification1.Text = "ያስገቡት የትወልድ ዘመን ትክክል አይደለም";
                RadNotification1.ContentIcon = "deny";
                RadNotification1.Show();
            }
        }

        protected void dpEmployementDate_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the uploaded photo, stores its bytes in Session["photoFile"] for the next save or
        /// update, and shows it in the photo grid through a one-row table. Without a file nothing
        /// changes and any earlier session photo stays. A failure while reading or binding is
        /// reported with the exception message.
        /// </summary>
        protected void btnPreview_Click(object sender, EventArgs e)
        {
            Byte[] imgByte = null;
            string imageName = "";
            if (imgUpload.HasFile == true)
            {
                try
                {
                    imgByte = imgUpload.FileBytes;
                    Session["photoFile"] = imgByte;
                    imageName = imgUpload.FileName;
                    DataTable data = new DataTable();
                    data.Columns.Add("ImageName", typeof(string));
                    data.Columns.Add("employeePhoto", typeof(byte[]));
                    data.Rows.Add(new object[] { imageName, imgByte });
                    gridEmployeePhoto.DataSource = data;
                    gridEmployeePhoto.DataBind();
                }
                catch (Exception exc)
                {
                    RadNotification1.Text = "Problem: " + exc.Message.ToString();
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }


            }
        }

    }
}
