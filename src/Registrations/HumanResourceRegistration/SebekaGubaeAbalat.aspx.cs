/*
 * Registers members through a tabbed web form and a single SebekaGubaeAbalInformationController,
 * in four parts: basic data, address with a phone list, photo, and family members. On the first
 * request Page_Load fills every lookup combo box and the member list boxes. Picking an entry in a
 * list box loads that record into the controls and flips the matching save/update button pair to
 * update mode. Save and update handlers gather control values into string dictionaries, and the
 * phone grid into a DataTable, pass them to the controller, show the result in RadNotification1
 * and reload the lists. ViewState["Id"] carries the stored id of a phone row being edited, and
 * Session["photoFile"] carries uploaded image bytes from the preview click to the photo save
 * click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENNORIA.Supporting_Tools;

using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationCOntroller;
using Telerik.Reporting.Drawing;
using Telerik.Web.UI;
using System.Globalization;
using ZENNORIA.Registration;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Administrator;


namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class SebekaGubaeAbalat : BasePage
    {
        #region page Initialization...
        /// <summary>
        /// Everything inside the IsPostBack check runs only on the first request. On postbacks the
        /// lookup lists are not rebuilt, so the user's current selections and typed values are not
        /// wiped before the click handlers read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSearchingComponentsNon();

                RenderAbalSaveBasic();
                RenderAbalSaveAddress();
                RenderAbalSavePhoto();

                RenderAbalSaveBasic();
                RenderFamilySave();

                // FillAbalPhoneGrid and FillMemberPhoneGrid call ViewState["Id"].ToString(), so
                // the key must exist before any phone is added or that call throws. An empty
                // string marks an added phone as new, with no stored id.
                ViewState["Id"] = "";
                FillAbalListBox();

                AddMenfesawiAndAlemawiMaergatItems();
                AddRegionListItems();

                LoadSeguAbalFamily();
                FillFamilyListBox();
                LoadAgelgayRelationship();

                FillAbalComboBoxForAddressAndPhoto();

                LoadMetedaderia();
                LoadAskualaYetimhrtDerejawoch();
                // Session["UserFullName"] must already be set before this page loads; if it is
                // missing, ToString on null throws and the page does not render.
                txtHRName.Text = Session["UserFullName"].ToString();
                // Today's UTC date is formatted with the current culture's short pattern, then
                // parsed back by ChangeToEthiopian with the same culture, so the round trip is
                // consistent before it is converted.
                txtRegistrationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));


            }
        }
        /// <summary>
        /// Fills the member and family education-level boxes from one controller table: column 1 is
        /// shown and column 0 is the value. Both boxes are cleared first, so a second call replaces
        /// the items instead of adding copies.
        /// </summary>
        private void LoadAskualaYetimhrtDerejawoch()
        {
            AkualaTemehrtDerejawochContrroller con = new AkualaTemehrtDerejawochContrroller();
            DataTable dt = con.LoadAskualaTemhrtDerejawochData();
            cbxSebekaGubaeAbalEducationLevel.Items.Clear();
            cbxFamilyEducationLevel.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // Two separate item objects are built for each row, one per box, rather than
                    // one instance shared by both boxes.
                    Telerik.Web.UI.RadComboBoxItem RadCBItem = new RadComboBoxItem();
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    RadCBItem.Text = dt.Rows[i].ItemArray[1].ToString();
                    RadCBItem.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxSebekaGubaeAbalEducationLevel.Items.Add(RadCBItem);
                    cbxFamilyEducationLevel.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Fills the family relationship box from its controller: column 1 is the text and column 0
        /// the value. It clears the box first, and an empty table leaves it empty.
        /// </summary>
        private void LoadAgelgayRelationship()
        {
            FamilyRelationshipController con = new FamilyRelationshipController();
            DataTable dt = con.LoadFamilyRelationshipData();
            cbxFamilyRelationship.Items.Clear();


            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxFamilyRelationship.Items.Add(item);

                }
            }
        }

        /// <summary>
        /// Fills the family and member Metedaderia boxes from one table, building a separate item
        /// per box per row, after clearing both.
        /// </summary>
        private void LoadMetedaderia()
        {
            MetedaderiaController con = new MetedaderiaController();
            DataTable dt = con.LoadMetedaderiaData();
            cbxFamilyMetedaderya.Items.Clear();
            cbxSebekaGgubaeAbalMetedaderya.Items.Clear();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    Telerik.Web.UI.RadComboBoxItem item2 = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item2.Text = dt.Rows[i].ItemArray[1].ToString();
                    item2.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxFamilyMetedaderya.Items.Add(item2);
                    cbxSebekaGgubaeAbalMetedaderya.Items.Add(item);

                }
            }
        }


        /// <summary>
        /// The Render pairs keep exactly one button of each save/update pair enabled. Save mode is
        /// the starting state and the state after a successful save or update. Update mode is set
        /// when a list-box selection loads a stored record.
        /// </summary>
        private void RenderAbalSaveBasic()
        {
            btnSaveBasicSebekaAbalInformaton.Enabled = true;
            btnUpdateBasicSebekaAbalInformation.Enabled = false;

        }
        private void RenderAbalUpdateBasic()
        {
            btnSaveBasicSebekaAbalInformaton.Enabled = false;
            btnUpdateBasicSebekaAbalInformation.Enabled = true;

        }
        private void RenderAbalSaveAddress()
        {
            btnSaveAdressAbalInformation.Enabled = true;
            btnUpdateAdressAbalInformation.Enabled = false;

        }
        private void RenderAbalUpdateAddress()
        {
            btnSaveAdressAbalInformation.Enabled = false;
            btnUpdateAdressAbalInformation.Enabled = true;
        }
        private void RenderAbalSavePhoto()
        {
            btnSaveMemberPhoto.Enabled = true;
            btnUpdateMemberPhotoInformation.Enabled = false;

        }
        private void RenderAbalUpdatePhoto()
        {
            btnSaveMemberPhoto.Enabled = false;
            btnUpdateMemberPhotoInformation.Enabled = true;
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
        /// <summary>
        /// The caption of the living-zone label switches between two fixed texts;
        /// cbxRegion_SelectedIndexChanged chooses this one for two specific region names.
        /// </summary>
        private void RenderMemberLivingKetemaMesetedader()
        {
            lblLivingZone.Text = "ክ.ከተማ";
        }

        /// <summary>
        /// The other caption, used for every region not matched by name in
        /// cbxRegion_SelectedIndexChanged.
        /// </summary>
        private void RenderAgelgayLivingKetemaMesetedaderNon()
        {
            lblLivingZone.Text = "ዞን";
        }

        /// <summary>
        /// Fills the region box: column 1 is the shown name and column 0 the numeric id.
        /// cbxRegion_SelectedIndexChanged later converts that id with Convert.ToInt32.
        /// </summary>
        public void AddRegionListItems()
        {
            RegionController reCon = new RegionController();
            DataTable dt = reCon.loadRegonDdata();
            cbxRegion.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxRegion.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Loads the member list (column 0 id, column 1 name) into the basic, address and photo
        /// list boxes. The same ListItem instance goes into all three, so the three tabs list
        /// identical entries. It is called again after saves so new records appear.
        /// </summary>
        private void FillAbalListBox()
        {
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadSebekaGubaeAbalat();
            lbxBasicSebekaGubaAbalnformation.Items.Clear();
            lbxAdressSebekaGubaAbalnformationForAddress.Items.Clear();
            lbxPhotoInformation.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem li = new ListItem();
                li.Text = dt.Rows[i].ItemArray[1].ToString();
                li.Value = dt.Rows[i].ItemArray[0].ToString();
                lbxBasicSebekaGubaAbalnformation.Items.Add(li);
                lbxAdressSebekaGubaAbalnformationForAddress.Items.Add(li);
                lbxPhotoInformation.Items.Add(li);
            }
        }


        /// <summary>
        /// Loads the same member list into the address and photo name boxes, using separate items
        /// per box. Their values are the member ids that the address and photo handlers read.
        /// </summary>
        private void FillAbalComboBoxForAddressAndPhoto()
        {
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadSebekaGubaeAbalat();
            cbxSebkaGubaeFullNameForAddress.Items.Clear();
            cbxSebkaGubaeFullNameForPhoto.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                item.Text = dt.Rows[i].ItemArray[1].ToString();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                cbxSebkaGubaeFullNameForAddress.Items.Add(item);

                Telerik.Web.UI.RadComboBoxItem item1 = new RadComboBoxItem();
                item1.Text = dt.Rows[i].ItemArray[1].ToString();
                item1.Value = dt.Rows[i].ItemArray[0].ToString();
                cbxSebkaGubaeFullNameForPhoto.Items.Add(item1);
            }
        }

        /// <summary>
        /// Loads family entries (column 0 id, column 1 text) into the family list box. It is
        /// cleared first and called again after a family save or update.
        /// </summary>
        private void FillFamilyListBox()
        {
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadFamilyAbalat();
            lbxFamilyInformation.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem li = new ListItem();
                li.Text = dt.Rows[i].ItemArray[1].ToString();
                li.Value = dt.Rows[i].ItemArray[0].ToString();
                lbxFamilyInformation.Items.Add(li);
            }
        }
        /// <summary>
        /// Replaces the zone items with the zones of the given region. When the controller returns
        /// no rows, one placeholder item with value "-1" is added so the box is never empty.
        /// Selecting that placeholder makes cbxZone_SelectedIndexChanged1 pass -1 to
        /// FillWoredaFromSelectedZone.
        /// </summary>
        public void FillLivingZoneFromSelectedRegion(int regionId)
        {
            ZoneController reCon = new ZoneController();
            DataTable dt = reCon.loadZoneRegionData(regionId);
            if (dt.Rows.Count > 0)
            {
                // The box is cleared in both branches, so zones of a previously chosen region
                // never remain mixed with the new ones.
                cbxZone.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxZone.Items.Add(item);
                }
            }
            else
            {
                cbxZone.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                cbxZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Same pattern as the zone loader, one level down: woredas of the given zone. The
        /// placeholder value "-1" is used when there are none, for example when the zone id itself
        /// is -1 and the lookup finds nothing.
        /// </summary>
        public void FillWoredaFromSelectedZone(int zoneId)
        {
            ZENNORIA.RegistrationController.WoredaController reCon = new ZENNORIA.RegistrationController.WoredaController();
            DataTable dt = reCon.loadWoredaZoneData(zoneId);
            if (dt.Rows.Count > 0)
            {
                cbxWoreda.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxWoreda.Items.Add(item);
                }
            }
            else
            {
                cbxWoreda.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                cbxWoreda.Items.Add(item);
            }
        }
        #endregion
        #region All Reference loading code...

        /// <summary>
        /// One table feeds two boxes. Rows whose column 1 text is exactly "0" go to
        /// cbxMenfesawiMaereg; every other row, including an empty or null column 1, goes to
        /// cbxAlemawiMaereg. Column 2 is the text and column 0 the value. For example, row (7, "1",
        /// name) lands in the Alemawi box.
        /// </summary>
        public void AddMenfesawiAndAlemawiMaergatItems()
        {
            MaeregController reCon = new MaeregController();
            DataTable dt = reCon.LoadMaeregData();
            cbxMenfesawiMaereg.Items.Clear();
            cbxAlemawiMaereg.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    if (dt.Rows[i].ItemArray[1].ToString()== "0")
                    { 
                    item.Text = dt.Rows[i].ItemArray[2].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxMenfesawiMaereg.Items.Add(item);
                    }
                    else
                    {
                        item.Text = dt.Rows[i].ItemArray[2].ToString();
                        item.Value = dt.Rows[i].ItemArray[0].ToString();
                        cbxAlemawiMaereg.Items.Add(item);
                    }
                }
            }
        }
        #endregion
        #region Grid control code...

        /// <summary>
        /// Editing a phone row works as remove and re-add. The row's type, number and stored Id are
        /// copied into the inputs and ViewState, and the row is dropped from the grid. Pressing the
        /// add button then puts it back with the same Id, so the update can match the stored phone.
        /// </summary>
        protected void btnEdit_onClick(object sender, EventArgs e)
        {
            LinkButton btnClick = (LinkButton)sender;
            GridDataItem item = (GridDataItem)btnClick.NamingContainer;

            TableCell PhoneName = item["Phone"];
            TableCell PhoneTypeId = item["PhoneTypeId"];
            TableCell Id = item["Id"];


            // Selecting by the PhoneTypeId cell text requires the grid's hidden id column to hold
            // the same value strings as the phone type box items.
            cbxPhoneType.SelectedValue = PhoneTypeId.Text;
            txtPhoneNumber.Text = PhoneName.Text;
            ViewState["Id"] = Id.Text;
            item.RemoveChildEditItems();
            ReArangeAgelgayGridRow(item.RowIndex);
        }
        /// <summary>
        /// The grid is rebuilt from its current rows, skipping the row at the given index, then
        /// rebound. This is how a single row is removed. Rows.Add is positional, so values must
        /// follow the column order PhoneType, Phone, PhoneTypeId, Id. Example: rows 0, 1, 2 with
        /// index 1 gives a grid of the old rows 0 and 2.
        /// </summary>
        protected void ReArangeAgelgayGridRow(int index)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PhoneType");
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                if (item.RowIndex != index)
                {
                    TableCell PhoneType = item["PhoneType"];
                    TableCell strPhone = item["Phone"];
                    TableCell PhoneTypeId = item["PhoneTypeId"];
                    TableCell Id = item["Id"];
                    dt.Rows.Add(PhoneType.Text, strPhone.Text, PhoneTypeId.Text, Id.Text);
                }
            }
            grvPhoneAddess.DataSource = dt;
            grvPhoneAddess.DataBind();
        }

        #endregion
        #region All Component to Dictionary Mapping...
        /// <summary>
        /// Combines basic and address fields for the all-in-one save and update handlers. It adds
        /// no "Id" key, because btnUpdateSebekaAbalInformation_Click adds one with Dictionary.Add,
        /// which would throw on a duplicate key.
        /// </summary>
        private Dictionary<string, string> SebekaGubaeAbalData()
        {
            Dictionary<string, string> input = new  Dictionary<string, string>();
            input.Add("Abal_Menfesawi_Maereg", cbxMenfesawiMaereg.SelectedValue);
            input.Add("Abal_Alemawi_Maereg", cbxAlemawiMaereg.SelectedValue);
            input.Add("Abal_First_Name", txtFirstName.Text);
            input.Add("Abal_Middle_Name", txtMiddleName.Text);
            input.Add("Abal_Last_Name", txtLastName.Text);
            input.Add("Abal_Niseha_Abat_Sim", txtNesehaAbatSim.Text);
            input.Add("Abal_Kirstina_Sim", txtKirstnaSim.Text);
            input.Add("Abal_Gender", rbxGender.SelectedValue);
            input.Add("Abal_Birth_Date", dpAbalBirtDate.Text);
            input.Add("Abal_Education_Level", cbxSebekaGubaeAbalEducationLevel.SelectedValue);
            input.Add("Abal_Metedaderia", cbxSebekaGgubaeAbalMetedaderya.SelectedValue);

            input.Add("Abal_Living_Country", cbxCountry.SelectedValue);
            input.Add("Abal_Living_Region", cbxRegion.SelectedValue);
            input.Add("Abal_Living_Zone", cbxZone.SelectedValue);
            input.Add("Abal_Living_Woreda", cbxWoreda.SelectedValue);
            input.Add("Abal_Living_Kebele", txtKebele.Text);
            input.Add("Abal_Living_House_No", txtHouseNumber.Text);

            return input;
        }
        /// <summary>
        /// Both "Abal_Id" and "Id" start as the id chosen in the address name box.
        /// btnUpdateAdressAbalInformation_Click overwrites "Id" through the indexer, because
        /// calling Add for an existing key would throw.
        /// </summary>
        private Dictionary<string, string> SebekaGubaeAbalAddressData()
        {
            Dictionary<string, string> input = new Dictionary<string, string>();
            input.Add("Abal_Id", cbxSebkaGubaeFullNameForAddress.SelectedValue);

            input.Add("Abal_Living_Country", cbxCountry.SelectedValue);
            input.Add("Abal_Living_Region", cbxRegion.SelectedValue);
            input.Add("Abal_Living_Zone", cbxZone.SelectedValue);
            input.Add("Abal_Living_Woreda", cbxWoreda.SelectedValue);
            input.Add("Abal_Living_Kebele", txtKebele.Text);
            input.Add("Abal_Living_House_No", txtHouseNumber.Text);
            input.Add("Id", cbxSebkaGubaeFullNameForAddress.SelectedValue);
            return input;
        }
        /// <summary>
        /// Unlike SebekaGubaeAbalData, this holds only personal fields plus the registration date,
        /// the logged-in user's id and the list-box selection as "Id". During a fresh save nothing
        /// is selected, so "Id" is normally an empty string. Session["UserID"] must be set, or
        /// ToString on null throws.
        /// </summary>
        private Dictionary<string, string> SebekaGubaeAbalBasicData()
        {
            Dictionary<string, string> input = new Dictionary<string, string>();
            input.Add("Abal_Menfesawi_Maereg", cbxMenfesawiMaereg.SelectedValue);
            input.Add("Abal_Alemawi_Maereg", cbxAlemawiMaereg.SelectedValue);
            input.Add("Abal_First_Name", txtFirstName.Text);
            input.Add("Abal_Middle_Name", txtMiddleName.Text);
            input.Add("Abal_Last_Name", txtLastName.Text);
            input.Add("Abal_Niseha_Abat_Sim", txtNesehaAbatSim.Text);
            input.Add("Abal_Kirstina_Sim", txtKirstnaSim.Text);
            input.Add("Abal_Gender", rbxGender.SelectedValue);
            input.Add("Abal_Birth_Date", dpAbalBirtDate.Text);
            input.Add("Abal_Education_Level", cbxSebekaGubaeAbalEducationLevel.SelectedValue);
            input.Add("Abal_Metedaderia", cbxSebekaGgubaeAbalMetedaderya.SelectedValue);
            
            input.Add("Registration_Date", txtRegistrationDate.Text);
            input.Add("UserID", Session["UserID"].ToString());
            input.Add("Id", lbxBasicSebekaGubaAbalnformation.SelectedValue);
         
            return input;
        }
        private Dictionary<string, string> MemberPhotoData()
        {
            Dictionary<string, string> input = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(imgUpload.PostedFile.ToString()))
            {
                FileUpload FileUpload = this.imgUpload;
                byte[] _ImageBytes = null;
                System.Web.HttpPostedFile _HttpPostedFile = this.imgUpload.PostedFile;
                _ImageBytes = new byte[_HttpPostedFile.ContentLength];
                input.Add("img", _ImageBytes.ToString());
            }
            else input.Add("img", null);
            return input;
        }
        /// <summary>
        /// "Family_Full_Name" holds the id of the member the family entry belongs to, taken from
        /// the member box. "Id" is the selected family entry, empty when saving a new one.
        /// </summary>
        private Dictionary<string, string> FamilyData()
        {
            Dictionary<string, string> input = new  Dictionary<string, string>();

            input.Add("Family_Full_Name", cbxFamilyFullName.SelectedValue);
            input.Add("Family_Relationship", cbxFamilyRelationship.SelectedValue);
            input.Add("Family_First_Name", txtFamilyFirstName.Text);
            input.Add("Family_Middle_Name", txtFamilyMiddleName.Text);
            input.Add("Family_Last_Name", txtFamilyLastName.Text);
            input.Add("Family_Kirstina_Sim", txtFamilyKirstinaSim.Text);
            input.Add("Family_Gender", rbxFamilyGender.SelectedValue);
            input.Add("Family_Birth_Date", txtFamilyBirthDate.Text);
            input.Add("Family_Education_Levele", cbxFamilyEducationLevel.SelectedValue);
            input.Add("Family_Metedaderia", cbxFamilyMetedaderya.SelectedValue);
            input.Add("Family_Description", txtFamilyDescription.Text);
            input.Add("Id", lbxFamilyInformation.SelectedValue);
            return input;
        }

        /// <summary>
        /// Snapshots the phone grid into the table shape the controller save and update calls
        /// receive: number, type id and stored Id, without the type text. Each call reads the grid
        /// afresh, so repeated calls within one request give equal tables.
        /// </summary>
        private DataTable AbalPhoneData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                TableCell strPhone = item["Phone"];
                TableCell PhoneTypeId = item["PhoneTypeId"];
                TableCell IdField = item["Id"];

                dt.Rows.Add(strPhone.Text, PhoneTypeId.Text, IdField.Text);
            }
            return dt;
        }
        #endregion
        #region Save, Update Delete and search control code...
        protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A phone type must be chosen first, because FillAbalPhoneGrid reads
        /// cbxPhoneType.SelectedItem.Text. A number already in the grid is refused with a notice;
        /// otherwise the row is appended and the inputs are reset for the next entry.
        /// </summary>
        protected void btnAddPhoneAdress_Click(object sender, EventArgs e)
        {


            if (cbxPhoneType.SelectedItem == null)
            {
                RadNotification1.Text = " እባክዎትን በቂ መረጃ ያስገቡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                return;
            }
            // An empty number is not rejected here; it is refused only when the grid already holds
            // an empty number.
            if (!IsAbalDataExisist(txtPhoneNumber.Text))
            {
                FillAbalPhoneGrid();
                ClearMemberPhoneData();
            }
            else
            {
                RadNotification1.Text = "The telephon already Entered!";
                RadNotification1.ContentIcon = "Info";
                RadNotification1.Show();
            }


        }



        /// <summary>
        /// A linear scan of the grid's Phone cells using exact, case-sensitive string equality. For
        /// example, "123" and " 123" count as different numbers.
        /// </summary>
        protected bool IsAbalDataExisist(string telephone)
        {
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                TableCell strPhone = item["Phone"];
                if (strPhone.Text == telephone)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Fills the family member box with the member list but does not clear it first. Page_Load
        /// calls it once, and any further call would add every member a second time.
        /// </summary>
        private void LoadSeguAbalFamily()
        {
            SebekaGubaeAbalInformationController conn = new SebekaGubaeAbalInformationController();

            DataTable dt = conn.LoadSebekaGubaeAbalat();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    Telerik.Web.UI.RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxFamilyFullName.Items.Add(item);
                }

            }


        }
        /// <summary>
        /// Copies every current grid row into a new table, appends the row from the inputs, and
        /// rebinds the grid, because rows are never added to the grid directly. The appended Id is
        /// the ViewState value: empty for a new phone, or the stored id after btnEdit_onClick.
        /// </summary>
        private void FillAbalPhoneGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PhoneType");
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                TableCell PhoneType = item["PhoneType"];
                TableCell strPhone = item["Phone"];
                TableCell PhoneTypeId = item["PhoneTypeId"];
                TableCell Id = item["Id"];
                
                dt.Rows.Add(PhoneType.Text, strPhone.Text, PhoneTypeId.Text, Id.Text);
            }
            // This requires a phone type selection; btnAddPhoneAdress_Click checks for one before
            // calling.
            dt.Rows.Add(cbxPhoneType.SelectedItem.Text, txtPhoneNumber.Text, cbxPhoneType.SelectedValue,ViewState["Id"].ToString());
            grvPhoneAddess.DataSource = dt;
            grvPhoneAddess.DataBind();
        }
        /// <summary>
        /// Resetting ViewState["Id"] makes the next added phone count as new instead of reusing the
        /// id of the last edited row.
        /// </summary>
        private void ClearMemberPhoneData()
        {
            cbxPhoneType.ClearSelection();
            txtPhoneNumber.Text = string.Empty;
            
            ViewState["Id"] = "";

        }
        /// <summary>
        /// The two region names are compared as exact strings, including their spacing, to choose
        /// the label caption. The zones are then reloaded for the region id. The woreda box is not
        /// touched here; it changes only when a zone is chosen.
        /// </summary>
        protected void cbxRegion_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {

            if (cbxRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderMemberLivingKetemaMesetedader();
            else
                RenderAgelgayLivingKetemaMesetedaderNon();
            // Convert.ToInt32 throws a FormatException if the selected value is empty, so the
            // region items must carry numeric values.
            FillLivingZoneFromSelectedRegion(Convert.ToInt32(cbxRegion.SelectedValue));

        }
        /// <summary>
        /// Saves basic and address data together with the phone table in a single controller call.
        /// No field checks are made here, unlike the basic-only save. On success the list boxes are
        /// reloaded.
        /// </summary>
        protected void btnSaveSebekaAbalInformaton_Click(object sender, EventArgs e)
        {
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            if (con.SavaSebekaGubaeAbalData(SebekaGubaeAbalData(), AbalPhoneData()))
            {
                RadNotification1.Text = "በትክክል ተመዝግቧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                RenderAbalSaveBasic();
                FillAbalListBox();
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Requires a member, first name, middle name, relationship and Metedaderia; last name,
        /// gender, birth date and description may be blank. The single &amp; evaluates every test,
        /// which gives the same result as &amp;&amp; here because none of the tests has side
        /// effects.
        /// </summary>
        protected void btnSaveFamily_Click(object sender, EventArgs e)
        {
            if (cbxFamilyFullName.SelectedValue != "" & txtFamilyFirstName.Text != "" & txtFamilyMiddleName.Text != "" & cbxFamilyRelationship.SelectedValue != "" & cbxFamilyMetedaderya.SelectedValue != "" )
            {

                SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                if (con.SaveFamilyData(FamilyData()))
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
                RadNotification1.Text = " እባክዎት በቂ መረጃ ያስገቡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Loads the record by id and copies columns 1 to 17 into the controls, with 16 going to
        /// the house number and 17 to the kebele. The phone grid is rebound from the stored phones
        /// even when no record row comes back, and the basic buttons switch to update mode.
        /// </summary>
        protected void lbxSebekaGubaAbalnformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            int id = Convert.ToInt32(lbxBasicSebekaGubaAbalnformation.SelectedValue);
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadSebekaGubaeAbal(id);
            if (dt.Rows.Count > 0)
            {

                cbxMenfesawiMaereg.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                cbxAlemawiMaereg.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                txtFirstName.Text = dt.Rows[0].ItemArray[3].ToString();
                txtMiddleName.Text = dt.Rows[0].ItemArray[4].ToString();
                txtLastName.Text = dt.Rows[0].ItemArray[5].ToString();
                txtNesehaAbatSim.Text = dt.Rows[0].ItemArray[6].ToString();
                txtKirstnaSim.Text = dt.Rows[0].ItemArray[7].ToString();
                rbxGender.SelectedValue = dt.Rows[0].ItemArray[8].ToString();
                // Stored dates come back in Gregorian form and are shown in Ethiopian form; the
                // save path sends the Ethiopian text as typed.
                dpAbalBirtDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[9].ToString());
                cbxSebekaGubaeAbalEducationLevel.SelectedValue = dt.Rows[0].ItemArray[10].ToString();
                cbxSebekaGgubaeAbalMetedaderya.SelectedValue = dt.Rows[0].ItemArray[11].ToString();
                cbxCountry.SelectedValue = dt.Rows[0].ItemArray[12].ToString();
                cbxRegion.SelectedValue = dt.Rows[0].ItemArray[13].ToString();
                cbxZone.SelectedValue = dt.Rows[0].ItemArray[14].ToString();
                cbxWoreda.SelectedValue = dt.Rows[0].ItemArray[15].ToString();
                txtHouseNumber.Text = dt.Rows[0].ItemArray[16].ToString();
                txtKebele.Text = dt.Rows[0].ItemArray[17].ToString();
               


            }
            
             grvPhoneAddess.DataSource = con.LoadAbalAdressData(id);
             grvPhoneAddess.DataBind();
             RenderAbalUpdateBasic();
        }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the text is parsed with the current
        /// culture, reformatted as MM/dd/yyyy and handed to DateConverter.ConvertToEthiopian2. For
        /// example, under en-US "2/3/2020" becomes "02/03/2020" before conversion. Text that cannot
        /// be parsed throws a FormatException to the caller.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {


                DateConverter dateCon = new DateConverter();
                // In a .NET custom format the "/" is the current culture's date separator, so the
                // converter receives slashes only when that culture uses them.
                string converted = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                string eth = dateCon.ConvertToEthiopian2(converted);

                return eth;
            }
            return "";
        }

        /// <summary>
        /// Chooses one of three controller paths by comparing the stored phone count with the grid
        /// count. No stored phones: UpdateSeguAbalWithNewPhone. Equal counts:
        /// UpdateSeguAbalInformation with the grid rows. Different counts: the stored phones are
        /// removed, then UpdateSeguAbalWithNewPhone runs. For example, 2 stored and 1 in the grid
        /// takes the third path.
        /// </summary>
        protected void btnUpdateSebekaAbalInformation_Click(object sender, EventArgs e)
        {

            if (lbxBasicSebekaGubaAbalnformation.SelectedValue != "")
            {

                // Only the first and middle names are required for an update; the basic save
                // additionally requires the Metedaderia.
                if (txtFirstName.Text != "" & txtMiddleName.Text != "")
                {
                    SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                    int selectedId = Convert.ToInt32(lbxBasicSebekaGubaAbalnformation.SelectedValue);
                    Dictionary<string, string> abalData = SebekaGubaeAbalData();
                    abalData.Add("Id", lbxBasicSebekaGubaAbalnformation.SelectedValue);
                    DataTable dtOldAddress = con.LoadAbalAdressData(selectedId);
                    if (dtOldAddress.Rows.Count == 0)
                    {
                        if (con.UpdateSeguAbalWithNewPhone(abalData, AbalPhoneData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillAbalListBox();
                            RenderAbalSaveBasic();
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
                        if (dtOldAddress.Rows.Count != 0 && dtOldAddress.Rows.Count == AbalPhoneData().Rows.Count)
                        {
                            if (con.UpdateSeguAbalInformation(abalData, AbalPhoneData()))
                            {
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAbalListBox();
                                RenderAbalSaveBasic();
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
                            // This is if the new entered address count doesn't add with the old address count...
                            //e.g . before update if the client has two phone number but after update if he has only 1 or more than 2

                            con.RemoveAbalPhoneAdrees(selectedId); // First remove the old adrees 
                            // then over write it with the new one...
                            if (con.UpdateSeguAbalWithNewPhone(abalData, AbalPhoneData()))
                            {
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAbalListBox();
                                RenderAbalSaveBasic();
                            }
                            else
                            {
                                RadNotification1.Text = "መረጃው አልተሻሻለም New 2";
                                RadNotification1.ContentIcon = "Deny";
                                RadNotification1.Show();
                            }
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
        /// Button handler that empties the family form and returns its buttons to save mode.
        /// </summary>
        protected void btnClearFamily_Click(object sender, EventArgs e)
        {
            ClearFamillyComponents();
        }
        private void ClearFamillyComponents()
        {
            // Clears only the selection of the lookup boxes, so their lists stay available.
            cbxFamilyFullName.ClearSelection();
            cbxFamilyRelationship.ClearSelection();
            txtFamilyFirstName.Text = string.Empty;
            txtFamilyMiddleName.Text = string.Empty;
            txtFamilyLastName.Text = string.Empty;
            txtFamilyKirstinaSim.Text = string.Empty;
            rbxFamilyGender.ClearSelection();
            txtFamilyBirthDate.Text = string.Empty;
            cbxFamilyEducationLevel.ClearSelection();
            cbxFamilyMetedaderya.ClearSelection();
            txtFamilyDescription.Text = string.Empty;
            // Returning to save mode means a form cleared after loading a record cannot be sent
            // with the update button still enabled.
            RenderFamilySave();
        }
        /// <summary>
        /// Copies columns 1 to 11 of the family record into the form, with the birth date converted
        /// to Ethiopian. Update mode is set only when a row is found, so an id with no data leaves
        /// the buttons unchanged.
        /// </summary>
        protected void lbxFamilyInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(lbxFamilyInformation.SelectedValue);
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadFamilyData(id);
            if (dt.Rows.Count > 0)
            {
                cbxFamilyFullName.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                cbxFamilyRelationship.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                txtFamilyFirstName.Text = dt.Rows[0].ItemArray[3].ToString();
                txtFamilyMiddleName.Text = dt.Rows[0].ItemArray[4].ToString();
                txtFamilyLastName.Text = dt.Rows[0].ItemArray[5].ToString();
                txtFamilyKirstinaSim.Text = dt.Rows[0].ItemArray[6].ToString();
                rbxFamilyGender.SelectedValue = dt.Rows[0].ItemArray[7].ToString();
                txtFamilyBirthDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
                cbxFamilyEducationLevel.SelectedValue = dt.Rows[0].ItemArray[9].ToString();
                cbxFamilyMetedaderya.SelectedValue = dt.Rows[0].ItemArray[10].ToString();
                txtFamilyDescription.Text = dt.Rows[0].ItemArray[11].ToString();
                RenderFamilyUpdate();
            }
        }
        /// <summary>
        /// The only check is that a family entry is selected. FamilyData takes the record id from
        /// that selection, and a successful update reloads the list and returns to save mode.
        /// </summary>
        protected void btnUpdateFamily_Click(object sender, EventArgs e)
        {

            if (lbxFamilyInformation.SelectedValue != "")
            {

                SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                if (con.UpdateSeguFamily(FamilyData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FillFamilyListBox();
                    RenderFamilySave();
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
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        #endregion

        /// <summary>
        /// Reloads woredas for the chosen zone. Choosing the "-1" placeholder from an empty region
        /// passes -1 to the woreda lookup.
        /// </summary>
        protected void cbxZone_SelectedIndexChanged1(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillWoredaFromSelectedZone(Convert.ToInt32(cbxZone.SelectedValue));
        }

        /// <summary>
        /// The checks run in order: first name, middle name and Metedaderia must be filled; then
        /// the birth date must be at least 18 years before today according to AreAgesTruth. On
        /// success the form is cleared for the next entry.
        /// </summary>
        protected void btnSaveBasicSebekaAbalInformaton_Click(object sender, EventArgs e)
        {

            if (txtFirstName.Text != "" & txtMiddleName.Text != "" & cbxSebekaGgubaeAbalMetedaderya.SelectedValue != "" )
            {
                // Today is converted to Ethiopian here only because AreAgesTruth expects both
                // arguments in the Ethiopian form it converts back to Gregorian.
                if (AreAgesTruth(dpAbalBirtDate.Text, ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"))))
                {
                    SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                    if (con.SavaSebekaGubaeAbalBasicData(SebekaGubaeAbalBasicData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderAbalSaveBasic();
                        FillAbalListBox();
                        ClearBasicComponents();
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
                    RadNotification1.Text = "ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው! እባክዎትን አስትካክለው ያስገቡ!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = " እባክዎትን በቂ መረጃ ያስገቡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }
        
        /// <summary>
        /// Checks that the span from an Ethiopian birth date to an Ethiopian end date is at least
        /// 18 years. A text that cannot be parsed returns false.
        /// </summary>
        private bool AreAgesTruth(string startDate, string endDate)
        {
            // Both arguments go through ConvertToGregorian and are parsed with en-US rules, so the
            // converter's output must be in a form en-US can parse.
            DateConverter to = new DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            TimeSpan difference;
            try
            {
                // Any failure in conversion or parsing, for example an empty birth date, lands in
                // the catch and yields false, which the caller reports as an unrealistic date.
                difference = (Convert.ToDateTime(DateTime.Parse(to.ConvertToGregorian(endDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(to.ConvertToGregorian(startDate), culture))));
            }
            catch (Exception)
            {
                return false;
            }
            // TotalDays is rounded to the nearest whole number, and integer division by 365 gives
            // whole years without leap days. 6570 days gives 18 and passes, 6569 gives 17 and
            // fails, so the threshold is a few days short of eighteen calendar years. A birth date
            // after today gives a negative value and fails.
            int differenceInMonth = Convert.ToInt32(difference.TotalDays) / 365;
            if (differenceInMonth >= 18)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Reads the uploaded file, keeps its bytes in Session["photoFile"] for the later save or
        /// update, and shows a one-row preview. Without a file nothing changes, and any bytes
        /// previewed earlier stay in the session.
        /// </summary>
        protected void btnPreview_Click(object sender, EventArgs e)
        {
            byte[] imagebyte = null;
            String fileName = "";
            if (imgUpload.HasFile)
            {
                fileName = imgUpload.FileName;
                try
                {
                    imagebyte = imgUpload.FileBytes;
                    Session["photoFile"] = imagebyte;
                    fileName = imgUpload.FileName;
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ImageName", typeof(string));
                    dt.Columns.Add("memberPhoto", typeof(byte[]));
                    dt.Rows.Add(fileName, imagebyte);
                    gridMemberPhoto.DataSource = dt;
                    gridMemberPhoto.DataBind();
                }
                catch (Exception exp)
                {
                }
            }
           
        }

        /// <summary>
        /// A member must be chosen in the address name box. Its id becomes "Abal_Id" and "Id", and
        /// it is saved with the current phone grid. On success the save-mode buttons are reset and
        /// the lists are reloaded.
        /// </summary>
        protected void btnSaveAdressAbalInformation_Click(object sender, EventArgs e)
        {
            if (cbxSebkaGubaeFullNameForAddress.SelectedValue != "")
            {
                SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                if (con.SavaSebekaGubaeAbalAdressData(SebekaGubaeAbalAddressData(), AbalPhoneData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    RenderAbalSaveBasic();
                    FillAbalListBox();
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
                RadNotification1.Text = "እባክዎትን በቂ መረጃ ያስገቡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }
      

        /// <summary>
        /// Empties the basic form for a new entry and returns its buttons to save mode. The lookup
        /// boxes keep their items; only their selection is removed.
        /// </summary>
        private void ClearBasicComponents()
        {
            cbxMenfesawiMaereg.ClearSelection();
            cbxAlemawiMaereg.ClearSelection();
            txtFirstName.Text = string.Empty;
            txtMiddleName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtNesehaAbatSim.Text = string.Empty;
            txtKirstnaSim.Text = string.Empty;
            rbxGender.ClearSelection();
            dpAbalBirtDate.Text = string.Empty;
            cbxSebekaGubaeAbalEducationLevel.ClearCheckedItems();
            cbxSebekaGgubaeAbalMetedaderya.ClearSelection();
            // The registration date is reset to today's date for the next entry.
            txtRegistrationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
            RenderAbalSaveBasic();
        }

        protected void btnClearbasicData_Click(object sender, EventArgs e)
        {
            ClearBasicComponents();
        }
        /// <summary>
        /// Updates only the basic fields. The record id comes from the list box through
        /// SebekaGubaeAbalBasicData's "Id", and the phone grid is not sent.
        /// </summary>
        protected void btnUpdateBasicSebekaAbalInformation_Click(object sender, EventArgs e)
        {

            if (lbxBasicSebekaGubaAbalnformation.SelectedValue != "")
            {

                if (txtFirstName.Text != "" & txtMiddleName.Text != "")
                {
                    SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                    int selectedId = Convert.ToInt32(lbxBasicSebekaGubaAbalnformation.SelectedValue);
                   
                    if (con.UpdateSeguAbalBasicData(SebekaGubaeAbalBasicData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillAbalListBox();
                        RenderAbalSaveBasic();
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
        /// Same three-way choice as the combined update, using the address calls: no stored phones
        /// adds them; equal counts updates them; different counts removes the stored phones and
        /// adds the grid rows. For example, 1 stored and 3 in the grid takes the remove-then-add
        /// path.
        /// </summary>
        protected void btnUpdateAdressAbalInformation_Click(object sender, EventArgs e)
        {

            if (lbxAdressSebekaGubaAbalnformationForAddress.SelectedValue != "")
            {

                    SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                    int selectedId = Convert.ToInt32(lbxAdressSebekaGubaAbalnformationForAddress.SelectedValue);
                    Dictionary<string, string> addressData = SebekaGubaeAbalAddressData();
                    // The indexer replaces the "Id" set from the name box with the list-box
                    // selection; Add would throw because the key already exists.
                    addressData["Id"] = lbxAdressSebekaGubaAbalnformationForAddress.SelectedValue;
                    DataTable dtOldAddress = con.LoadAbalAdressData(selectedId);
                    if (dtOldAddress.Rows.Count == 0)
                    {
                        if (con.UpdateSeguAbalAdressWithNewPhone(addressData, AbalPhoneData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillAbalListBox();
                            RenderAbalSaveBasic();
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
                        if (dtOldAddress.Rows.Count != 0 && dtOldAddress.Rows.Count == AbalPhoneData().Rows.Count)
                        {
                            if (con.UpdateSeguAbalAdressInformation(addressData, AbalPhoneData()))
                            {
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAbalListBox();
                                RenderAbalSaveBasic();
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
                            // This is if the new entered address count doesn't add with the old address count...
                            //e.g . before update if the client has two phone number but after update if he has only 1 or more than 2

                            con.RemoveAbalPhoneAdrees(selectedId); // First remove the old adrees 
                            // then over write it with the new one...
                            if (con.UpdateSeguAbalAdressWithNewPhone(addressData, AbalPhoneData()))
                            {
                                RadNotification1.Text = "በትክክል ተሻሽሏል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillAbalListBox();
                                RenderAbalSaveBasic();
                            }
                            else
                            {
                                RadNotification1.Text = "መረጃው አልተሻሻለም New 2";
                                RadNotification1.ContentIcon = "Deny";
                                RadNotification1.Show();
                            }
                        }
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
        /// Copies the personal columns 1 to 11 and the HR name in column 19 into the controls. Each
        /// value is tested for empty text first, and DBNull.ToString gives an empty string, so
        /// database nulls clear a control instead of being set. Address fields and the phone grid
        /// are left unchanged.
        /// </summary>
        protected void lbxBasicSebekaGubaAbalnformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(lbxBasicSebekaGubaAbalnformation.SelectedValue);
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadSebekaGubaeAbal(id);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0].ItemArray[1].ToString() != "") 
                    cbxMenfesawiMaereg.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else cbxMenfesawiMaereg.ClearSelection();

                if (dt.Rows[0].ItemArray[2].ToString() != "") 
              cbxAlemawiMaereg.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                else cbxAlemawiMaereg.ClearSelection();

                if (dt.Rows[0].ItemArray[3].ToString() != "") 
                txtFirstName.Text = dt.Rows[0].ItemArray[3].ToString();
                else txtFirstName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[4].ToString() != "") 
                txtMiddleName.Text = dt.Rows[0].ItemArray[4].ToString();
                else txtMiddleName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[5].ToString() != "") 
                txtLastName.Text = dt.Rows[0].ItemArray[5].ToString();
                else txtLastName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[6].ToString() != "") 
                txtNesehaAbatSim.Text = dt.Rows[0].ItemArray[6].ToString();
                else txtNesehaAbatSim.Text = string.Empty;

                if (dt.Rows[0].ItemArray[7].ToString() != "") 
                txtKirstnaSim.Text = dt.Rows[0].ItemArray[7].ToString();
                else txtKirstnaSim.Text = string.Empty;

                if (dt.Rows[0].ItemArray[8].ToString() != "") 
                rbxGender.SelectedValue = dt.Rows[0].ItemArray[8].ToString();
                else rbxGender.ClearSelection();

                if (dt.Rows[0].ItemArray[9].ToString() != "") 
                dpAbalBirtDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[9].ToString());
                else dpAbalBirtDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[10].ToString() != "") 
                cbxSebekaGubaeAbalEducationLevel.SelectedValue = dt.Rows[0].ItemArray[10].ToString();
                else cbxSebekaGubaeAbalEducationLevel.ClearSelection();

                if (dt.Rows[0].ItemArray[11].ToString() != "") 
                cbxSebekaGgubaeAbalMetedaderya.SelectedValue = dt.Rows[0].ItemArray[11].ToString();
                else cbxSebekaGgubaeAbalMetedaderya.ClearSelection();

                // The stored HR name replaces the logged-in user's name placed in txtHRName by
                // Page_Load.
                if (dt.Rows[0].ItemArray[19].ToString() != "") 
                    txtHRName.Text = dt.Rows[0].ItemArray[19].ToString();
                else
                    txtHRName.Text = string.Empty;

                RenderAbalUpdateBasic();
            }
        }


        /// <summary>
        /// Also selects the same member in the address name box, so SebekaGubaeAbalAddressData
        /// reports the id of the record shown.
        /// </summary>
        protected void lbxAdressSebekaGubaAbalnformationForAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(lbxAdressSebekaGubaAbalnformationForAddress.SelectedValue);
            cbxSebkaGubaeFullNameForAddress.SelectedValue = id.ToString();
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.LoadSebekaGubaeAbal(id);
            if (dt.Rows.Count > 0)
            {

                // Columns 12-17 hold the address: country, region, zone, woreda, house number,
                // kebele. The zone and woreda boxes are loaded for the stored region and zone
                // before they are set by value.
                if (dt.Rows[0].ItemArray[12].ToString() != "") 
                    cbxCountry.SelectedValue = dt.Rows[0].ItemArray[12].ToString();
                else cbxCountry.ClearSelection();

                if (dt.Rows[0].ItemArray[13].ToString() != "") 
                {
                cbxRegion.SelectedValue = dt.Rows[0].ItemArray[13].ToString();
                FillLivingZoneFromSelectedRegion(Convert.ToInt32(dt.Rows[0].ItemArray[13].ToString()));
                }
                else cbxRegion.ClearSelection();

                if (dt.Rows[0].ItemArray[14].ToString() != "") 
                {
                    cbxZone.SelectedValue = dt.Rows[0].ItemArray[14].ToString();
                    FillWoredaFromSelectedZone(Convert.ToInt32(dt.Rows[0].ItemArray[14].ToString()));
                }
                else cbxZone.ClearSelection();

                if (dt.Rows[0].ItemArray[15].ToString() != "") 
                cbxWoreda.SelectedValue = dt.Rows[0].ItemArray[15].ToString();
                else cbxWoreda.ClearSelection();

                if (dt.Rows[0].ItemArray[16].ToString() != "") 
                txtHouseNumber.Text = dt.Rows[0].ItemArray[16].ToString();
                else txtHouseNumber.Text = string.Empty;

                if (dt.Rows[0].ItemArray[17].ToString() != "") 
                txtKebele.Text = dt.Rows[0].ItemArray[17].ToString();
                else txtKebele.Text = string.Empty;

               




            }
            // The phone grid is rebound from the stored phones even when no record row is found,
            // which replaces any unsaved rows in the grid, and the address buttons switch to
            // update mode.
            grvPhoneAddess.DataSource = con.LoadAbalAdressData(id);
            grvPhoneAddess.DataBind();
            RenderAbalUpdateAddress();
        }

        /// <summary>
        /// The bytes come from Session["photoFile"], set by btnPreview_Click; without a preview in
        /// this session the value passed is null. The session entry is cleared after success so a
        /// later save does not resend the same image.
        /// </summary>
        protected void btnSaveMemberPhoto_Click(object sender, EventArgs e)
        {
            if (cbxSebkaGubaeFullNameForPhoto.SelectedValue != "")
            {
                SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                byte[] imagebyte = (byte[])Session["photoFile"];

                if (con.SaveAbalPhotoWithDescription(Convert.ToInt32(cbxSebkaGubaeFullNameForPhoto.SelectedValue), txtMemberDescription.Text,imagebyte))
                {
                    Session["photoFile"] = null;
                    RadNotification1.Text = "በትክክል ተመዝግቧል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተመዘገበም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }else
            {
                RadNotification1.Text = "እባክዎትን በቂ መረጃ ያስገቡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxPhotoInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
       
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            int id = Convert.ToInt32(lbxPhotoInformation.SelectedValue);
            DataTable dt = con.LoadSebekaGubaeAbal(id);
         
            // Column 0 is the member id, column 18 the description and column 20 the image.
            if (dt.Rows[0].ItemArray[0].ToString() != "") 
                cbxSebkaGubaeFullNameForPhoto.SelectedValue = dt.Rows[0].ItemArray[0].ToString();
            else
                cbxSebkaGubaeFullNameForPhoto.ClearSelection();

            if (dt.Rows[0].ItemArray[18].ToString() != "") 
                txtMemberDescription.Text = dt.Rows[0].ItemArray[18].ToString();
            else
                txtMemberDescription.Text = string.Empty;

            try 
	        {
                  // A database null arrives as DBNull, not null, so it passes this test and the
                  // byte[] cast throws. The catch then empties the preview grid, which is how a
                  // member without a photo ends up with a blank preview.
                  if(dt.Rows[0].ItemArray[20]!=null) 
                  {  
                     byte[] image = (byte[])dt.Rows[0].ItemArray[20];
                     Session["memberPhotoFile"] = image;
                    
                     DataTable dt2 = new DataTable();
                     dt2.Columns.Add("imageName", typeof(string));
                     dt2.Columns.Add("memberPhoto", typeof(byte[]));
                      dt2.Rows.Add(" ", image);
                    gridMemberPhoto.DataSource = dt2;
                    gridMemberPhoto.DataBind();
                   }
	        }
	        catch (Exception exp)
	        {
              gridMemberPhoto.DataSource = null;
              gridMemberPhoto.DataBind();
            }
               // Update mode is set whether or not an image was found.
               RenderAbalUpdatePhoto();
        }

        /// <summary>
        /// Makes the same controller call as the photo save, with the current description and the
        /// session bytes. It differs only in its messages and in keeping update mode after success.
        /// </summary>
        protected void btnUpdateMemberPhotoInformation_Click(object sender, EventArgs e)
        {

            if (cbxSebkaGubaeFullNameForPhoto.SelectedValue != "")
            {



                SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
                byte[] imagebyte = (byte[])Session["photoFile"];

                if (con.SaveAbalPhotoWithDescription(Convert.ToInt32(cbxSebkaGubaeFullNameForPhoto.SelectedValue), txtMemberDescription.Text, imagebyte))
                {
                    Session["photoFile"] = null;
                    RadNotification1.Text = "በትክክል ተሻሽሏል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    RenderAbalUpdatePhoto();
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
                RadNotification1.Text = "መረጃው አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }


        /// <summary>
        /// Only the description is cleared; the previewed image and the bytes held in the session
        /// stay.
        /// </summary>
        protected void btnClearPhoto_Click(object sender, EventArgs e)
        {
            txtMemberDescription.Text = string.Empty;
            
        }
        /// <summary>
        /// Each back button sets the tab index directly: photo goes to 1, address to 0 and family
        /// to 2.
        /// </summary>
        protected void btnBackFromPhoto_Click(object sender, EventArgs e)
        {
            RadMultiPage1.SelectedIndex = 1;
        }

        protected void btnBackFromAddress_Click(object sender, EventArgs e)
        {
            RadMultiPage1.SelectedIndex = 0;
        }

        protected void btnBackFromFamily_Click(object sender, EventArgs e)
        {
            RadMultiPage1.SelectedIndex = 2;
        }

        /// <summary>
        /// Same exact-match scan of the Phone cells as IsAbalDataExisist.
        /// </summary>
        protected bool IsMemberDataExisist(string telephone)
        {
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                TableCell strPhone = item["Phone"];
                if (strPhone.Text == telephone)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same copy-then-append rebuild as FillAbalPhoneGrid, with the same column order and the
        /// same use of ViewState["Id"].
        /// </summary>
        private void FillMemberPhoneGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PhoneType");
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");
            foreach (GridDataItem item in grvPhoneAddess.MasterTableView.Items)
            {
                TableCell PhoneType = item["PhoneType"];
                TableCell strPhone = item["Phone"];
                TableCell PhoneTypeId = item["PhoneTypeId"];
                TableCell Id = item["Id"];

                dt.Rows.Add(PhoneType.Text, strPhone.Text, PhoneTypeId.Text, Id.Text);
            }
            dt.Rows.Add(cbxPhoneType.SelectedItem.Text, txtPhoneNumber.Text, cbxPhoneType.SelectedValue, ViewState["Id"].ToString());
            grvPhoneAddess.DataSource = dt;
            grvPhoneAddess.DataBind();
        }
        /// <summary>
        /// This handler does not check the phone type first; FillMemberPhoneGrid reads
        /// cbxPhoneType.SelectedItem.Text, which requires a selection.
        /// </summary>
        protected void btnAddPhoneAdress_Click1(object sender, EventArgs e)
        {
            if (!IsMemberDataExisist(txtPhoneNumber.Text))
            {
                FillMemberPhoneGrid();
                ClearMemberPhoneData();
            }
            else
            {
                RadNotification1.Text = "The telephon already Entered!";
                RadNotification1.ContentIcon = "Info";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Opens the search row with an empty name box.
        /// </summary>
        protected void btnSearchInformation_Click(object sender, EventArgs e)
        {
            txtNameForSearching.Text = string.Empty;
            RenderSearchingComponents();
        }

        private void RenderSearchingComponentsNon()
        {
            lblNameForSearching.Visible = false;
            txtNameForSearching.Visible = false;
            btnSearch.Visible = false;
        }

        private void RenderSearchingComponents()
        {
            lblNameForSearching.Visible = true;
            txtNameForSearching.Visible = true;
            btnSearch.Visible = true;
        }

        /// <summary>
        /// The search controls are hidden first, so they close whether or not a name was given. An
        /// empty name shows a notice instead of searching.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            RenderSearchingComponentsNon();
            if (txtNameForSearching.Text != "")
                SearchSebekaGUbaeAbalInformation(txtNameForSearching.Text);
            else
            {
                RadNotification1.Text = "በመጀመርያ መፈለጊያ ስም ";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }


        /// <summary>
        /// Replaces the entries of the three member list boxes with the matches, sharing one
        /// ListItem per match as FillAbalListBox does. With no matches a notice is shown and the
        /// current lists are left unchanged.
        /// </summary>
        private void SearchSebekaGUbaeAbalInformation(string name)
        {
            SebekaGubaeAbalInformationController con = new SebekaGubaeAbalInformationController();
            DataTable dt = con.SebekaGUbaeAbalInformation(name);
            if (dt.Rows.Count > 0)
            {
                lbxBasicSebekaGubaAbalnformation.Items.Clear();
                lbxAdressSebekaGubaAbalnformationForAddress.Items.Clear();
                lbxPhotoInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxBasicSebekaGubaAbalnformation.Items.Add(li);
                    lbxAdressSebekaGubaAbalnformationForAddress.Items.Add(li);
                    lbxPhotoInformation.Items.Add(li);
                }
            }
            else
            {
                RadNotification1.Text = "ይቅርታ ማግኘት አልተቻለም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }


     
        /// <summary>
        /// Response.Redirect with a single argument ends the current response, so nothing after it
        /// runs. This button and the next one open the same lookup page because one table feeds
        /// both Maereg boxes.
        /// </summary>
        protected void btnMenfesawi_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }

        protected void btnAlemawi_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }

        /// <summary>
        /// Opens the Metedaderia lookup page. On return, Page_Load runs as a first request and
        /// reloads every lookup box.
        /// </summary>
        protected void btnMetedaderia_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Metedaderia.aspx");
        }

        

        /// <summary>
        /// The region, zone and woreda buttons each open their own lookup page, which the cascading
        /// boxes on this form read from.
        /// </summary>
        protected void btnRegion_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Region.aspx");
        }

        protected void btnZone_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Zone.aspx");
        }

        protected void btnWoreda_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Woreda.aspx");
        }

        /// <summary>
        /// Opens the lookup page used for the family relationship list.
        /// </summary>
        protected void btnRelationship_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/FamiliyResponsibility.aspx");
        }
    }
}
