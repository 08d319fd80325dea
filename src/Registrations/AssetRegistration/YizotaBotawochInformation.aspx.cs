/*
 * A form for entering and editing property records: type, area, country, region, zone, woreda,
 * kebele, owning date and description, with a list box of saved records. The region, zone and
 * woreda combo boxes cascade: choosing a region loads its zones, and choosing a zone loads its
 * woredas. Choosing a saved record fills the form, loading the zone and woreda lists in order so
 * that the stored values can be selected, and switches to update mode. Save requires a type and an
 * owning date earlier than today. Update requires only a selected record and a type. Both send the
 * dictionary from YizotaData together with the user id from the session.
 */
using ZENNORIA.Administrator;
using ZENNORIA.Registration;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationCOntroller;
using ZENNORIA.Supporting_Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;

namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class YizotaBotawochInformation : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // First-load setup happens here. The registration date is today's UTC date, written as
            // a short date and passed through ChangeToEthiopian. The store keeper box shows the
            // session's "UserFullName", which must be set because ToString is called on it.
            if (!IsPostBack)
            {
                RenderSave();
                AddRegionListItems();
                FillYizotaListBox();
                txtRegistrationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                txtStoreKeeperName.Text =Session["UserFullName"].ToString();
            }
        }
        /// <summary>
        /// This method and the two after it only switch which of Save and Update can be clicked.
        /// </summary>
        protected void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        protected void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;

        }
        protected void RenderNone()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// Only the regions are filled here, with column 0 as the value and column 1 as the text.
        /// The zone and woreda boxes get items only when a region is chosen or a record is loaded.
        /// </summary>
        public void AddRegionListItems()
		{
            RegionController objRegion = new RegionController();
            DataTable dtRegion = objRegion.loadRegonDdata();

            cbxRegion.Items.Clear();
			if (dtRegion.Rows.Count > 0)
			{
				for (int i = 0; i < dtRegion.Rows.Count; i++)
				{
					RadComboBoxItem regionRRegionCbxItem = new RadComboBoxItem();
					regionRRegionCbxItem.Text = dtRegion.Rows[i].ItemArray[1].ToString();
					regionRRegionCbxItem.Value = dtRegion.Rows[i].ItemArray[0].ToString();
					cbxRegion.Items.Add(regionRRegionCbxItem);
				}
			}
		}
        /// <summary>
        /// The list is cleared and refilled only when the controller returns rows, using column 0
        /// as the value and column 1 as the text.
        /// </summary>
        private void FillYizotaListBox()
        {
            YizotaInformationController objYizota = new YizotaInformationController();
            DataTable dtYizota = objYizota.LoadYizotaInformation();
            if (dtYizota.Rows.Count > 0)
            {
                lbxYizotaInformation.Items.Clear();
                for (int i = 0; i < dtYizota.Rows.Count; i++)
                {
                    System.Web.UI.WebControls.ListItem listItemYizota = new System.Web.UI.WebControls.ListItem();
                    listItemYizota.Text = dtYizota.Rows[i].ItemArray[1].ToString();
                    listItemYizota.Value = dtYizota.Rows[i].ItemArray[0].ToString();
                    lbxYizotaInformation.Items.Add(listItemYizota);
                }
            }
        }
        /// <summary>
        /// With no woredas for the zone, the list is replaced by a single message item whose value
        /// is "-1", so the previous zone's woredas are not left showing.
        /// </summary>
        public void WoredaFromSelectedZone(int zoneId)
		{
            WoredaController worController = new WoredaController();
            DataTable dtWoreda = worController.loadWoredaZoneData(zoneId);

			if (dtWoreda.Rows.Count > 0)
			{
                cbxWoreda.Items.Clear();
				for (int i = 0; i < dtWoreda.Rows.Count; i++)
				{
					RadComboBoxItem RWoredaCbxitem = new RadComboBoxItem();
					RWoredaCbxitem.Value = dtWoreda.Rows[i].ItemArray[0].ToString();
					RWoredaCbxitem.Text = dtWoreda.Rows[i].ItemArray[1].ToString();
					cbxWoreda.Items.Add(RWoredaCbxitem);
				}
			}
			else
			{
                cbxWoreda.Items.Clear();
                RadComboBoxItem RWoredaCbxitem = new RadComboBoxItem();
				RWoredaCbxitem.Text = "በመረጡት ዞን ወረዳ የለም";
				RWoredaCbxitem.Value = "-1";
				cbxWoreda.Items.Add(RWoredaCbxitem);

			}
		}
        /// <summary>
        /// This mirrors WoredaFromSelectedZone one level up. If the "-1" placeholder is then picked
        /// in the zone box, cbxZone_SelectedIndexChanged calls WoredaFromSelectedZone(-1).
        /// </summary>
        public void ZoneFromSelectedRegion(int regionId)
		{
            ZoneController zonController = new ZoneController();
            DataTable datZone = zonController.loadZoneRegionData(regionId);
			if (datZone.Rows.Count > 0)
			{
                cbxZone.Items.Clear();
				for (int i = 0; i < datZone.Rows.Count; i++)
				{
					RadComboBoxItem RzCbxitem = new RadComboBoxItem();
					RzCbxitem.Value = datZone.Rows[i].ItemArray[0].ToString();
					RzCbxitem.Text = datZone.Rows[i].ItemArray[1].ToString();
					cbxZone.Items.Add(RzCbxitem);
				}
			}
			else
			{
                cbxZone.Items.Clear();
                RadComboBoxItem RzCbxitem = new RadComboBoxItem();
				RzCbxitem.Text = "በመረጡት ክልል ዞን የለም";
				RzCbxitem.Value = "-1";
				cbxZone.Items.Add(RzCbxitem);

			}
		}
        /// <summary>
        /// The registration date and store keeper boxes are kept, and so are the list selection and
        /// the zone and woreda items already loaded.
        /// </summary>
        private void ClearComponents()
        {
            cbxYizotaType.ClearSelection();
            txtArea.Text = string.Empty;
            cbxCountry.ClearSelection();
            cbxRegion.ClearSelection();
            cbxZone.ClearSelection();
            cbxWoreda.ClearSelection();
            txtKebele.Text = string.Empty;
            txtOwningDate.Text = string.Empty;
            txtDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// Null or empty input returns "". Any other input is parsed with Convert.ToDateTime under
        /// the current culture and rewritten as month/day/year before
        /// DateConverter.ConvertToEthiopian2 receives it. Any exception, including one from a text
        /// that cannot be parsed, makes the method return null.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dc = new DateConverter();
                    // In a custom format, "/" is replaced by the current culture's date separator,
                    // so the exact separator the converter receives depends on the server culture.
                    string dtt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dc.ConvertToEthiopian2(dtt);
                }
                else { return ""; }
            }
            catch (Exception ex)
            {
                ex = null;
                return null;
            }
        }

        /// <summary>
        /// The keys are the ones the controller's save and update methods read. "Store_Keeper_Name"
        /// gets the session's "UserID", not the full name shown in txtStoreKeeperName. "Id" is
        /// empty when no list item is selected. The owning and registration dates are sent as the
        /// text in the boxes.
        /// </summary>
        private Dictionary<string, string> YizotaData()
		{
            Dictionary<string, string> _yizotaData = new Dictionary<string, string>();
            _yizotaData.Add("Yizota_Type", cbxYizotaType.SelectedValue);
            _yizotaData.Add("Yizota_Areae", txtArea.Text);
            _yizotaData.Add("Yizota_Country", cbxCountry.SelectedValue);
            _yizotaData.Add("Yizota_Region", cbxRegion.SelectedValue);
            _yizotaData.Add("Yizota_Zone", cbxZone.SelectedValue);
            _yizotaData.Add("Yizota_Woreda", cbxWoreda.SelectedValue);
            _yizotaData.Add("Yizota_Kebele", txtKebele.Text);
            _yizotaData.Add("Registration_Date", txtRegistrationDate.Text);
            _yizotaData.Add("Store_Keeper_Name", Session["UserID"].ToString());
            _yizotaData.Add("Yizota_Owing_Date", txtOwningDate.Text);
            _yizotaData.Add("Yizota_Description", txtDescription.Text);
            _yizotaData.Add("Id", lbxYizotaInformation.SelectedValue);
            return _yizotaData;
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        /// <summary>
        /// Selecting a zone reloads the woreda list for that zone, whose id is parsed from the
        /// selected value.
        /// </summary>
        protected void cbxZone_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            WoredaFromSelectedZone(Convert.ToInt32(cbxZone.SelectedValue));
        }

        protected void cbxWoreda_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }

        /// <summary>
        /// Selecting a region reloads the zones only; the woreda list keeps its old items until a
        /// zone is chosen.
        /// </summary>
        protected void cbxRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            ZoneFromSelectedRegion(Convert.ToInt32(cbxRegion.SelectedValue));
        }
        /// <summary>
        /// The result is true only when the converted date is strictly earlier than today's UTC
        /// date, so a date that converts to today returns false. The text goes through
        /// DateConverter.ConvertToGregorian and is parsed with en-US rules. The right-hand side
        /// turns the current UTC time into a short-date string and parses it back, which drops the
        /// time of day.
        /// </summary>
        private Boolean IsDateTruth(string date)
		{
            DateConverter dc = new DateConverter();
            IFormatProvider _culture= new CultureInfo("en-US", true);
			if (Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(date),_culture).ToString()) < Convert.ToDateTime(DateTime.UtcNow.ToString("d")))
			{return true;}
			else
			{return false;}
		}
        protected void btnSave_Click(object sender, EventArgs e)
        {
			// The type is the only field that must be filled before saving; an empty selection
			// shows the Deny notification.
			if (cbxYizotaType.SelectedValue!="")
			{
                YizotaInformationController objYizota = new YizotaInformationController();
				// The owning date must come before today, as judged by IsDateTruth.
				if (IsDateTruth(txtOwningDate.Text))
				{
					if (objYizota.SaveYizotaData(YizotaData()))
					{
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        // The list is refilled before the form is cleared, and the refill also
                        // removes the list selection.
                        FillYizotaListBox();
                        ClearComponents();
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
                RadNotification1.Text = "ስም ባዶ መሆን አይችልም" ;
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxYizotaInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is parsed as the numeric record id passed to
            // LoadYizotaInformation.
            int id = Convert.ToInt32(lbxYizotaInformation.SelectedValue);
            YizotaInformationController objYizota = new YizotaInformationController();
            DataTable dtYizota = objYizota.LoadYizotaInformation(id);
			// If no row comes back, the form and button state stay as they were.
			if (dtYizota.Rows.Count >0)
            {
				if (dtYizota.Rows[0].ItemArray[1].ToString()!="")
				{
                    // Empty columns clear the matching control instead of setting it to "".
                    // Columns 1 to 9 map, in order, to type, area, country, region, zone, woreda,
                    // kebele, owning date and description.
                    cbxYizotaType.SelectedValue = dtYizota.Rows[0].ItemArray[1].ToString();
                }
                else
                {
                    cbxYizotaType.ClearSelection();
                }
                if (dtYizota.Rows[0].ItemArray[2].ToString()!="")
				{
                    txtArea.Text = dtYizota.Rows[0].ItemArray[2].ToString();
                }
                else
                {
                    txtArea.Text = string.Empty;
                }
                if (dtYizota.Rows[0].ItemArray[3].ToString()!="")
				{
                    cbxCountry.SelectedValue = dtYizota.Rows[0].ItemArray[3].ToString();
                }
                else
                {
                    cbxCountry.ClearSelection();
                }
                if (dtYizota.Rows[0].ItemArray[4].ToString()!="")
				{
                    // The zones are loaded right after the region is set, and before the zone
                    // value is assigned below. A combo box can only select an item it already
                    // holds, so reversing this order would leave the stored zone unselected.
                    cbxRegion.SelectedValue = dtYizota.Rows[0].ItemArray[4].ToString();
                    ZoneFromSelectedRegion(Convert.ToInt32(dtYizota.Rows[0].ItemArray[4].ToString()));
                }
                else
                {
                    cbxRegion.ClearSelection();
                }
                if (dtYizota.Rows[0].ItemArray[5].ToString()!="")
				{
                    // The same order holds one level down: the zone is set, then its woredas are
                    // loaded, so that the woreda value assigned next can match an item.
                    cbxZone.SelectedValue = dtYizota.Rows[0].ItemArray[5].ToString();
                    WoredaFromSelectedZone(Convert.ToInt32(dtYizota.Rows[0].ItemArray[5].ToString()));
                }
                else
                {
                    cbxZone.ClearSelection();
                }
                if (dtYizota.Rows[0].ItemArray[6].ToString()!="")
				{
                    cbxWoreda.SelectedValue = dtYizota.Rows[0].ItemArray[6].ToString();
                }
                else
                {
                    cbxWoreda.ClearSelection();
                }
                if (dtYizota.Rows[0].ItemArray[7].ToString()!="")
                {
                    txtKebele.Text = dtYizota.Rows[0].ItemArray[7].ToString();
                }
                else
                {
                    txtKebele.Text = string.Empty;
                }
                if (dtYizota.Rows[0].ItemArray[8].ToString()!="")
				{
                    // The stored owning date goes through ChangeToEthiopian before it is shown. An
                    // unparseable value therefore leaves the box set to null, which shows as
                    // empty.
                    txtOwningDate.Text = ChangeToEthiopian(dtYizota.Rows[0].ItemArray[8].ToString());
                }
                else
                {
                    txtOwningDate.Text = string.Empty;
                }
                if (dtYizota.Rows[0].ItemArray[9].ToString()!="")
				{
                    txtDescription.Text = dtYizota.Rows[0].ItemArray[9].ToString();
                }
                else
                {
                    txtDescription.Text = string.Empty;
                }
                // Switching to update mode makes the loaded record the one that Update changes,
                // through the list's selected id.
                RenderUpdate();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
			// SelectedValue is an empty string when no saved record is chosen, so Update stops
			// here and asks for a selection.
			if (lbxYizotaInformation.SelectedValue != "")
			{
				if (cbxYizotaType.SelectedValue !="")
				{
                    YizotaInformationController objYizota = new YizotaInformationController();
					// Unlike Save, Update runs no owning-date check. After a successful update the
					// form stays filled while the buttons return to save mode and the list is
					// refilled without a selection.
					if (objYizota.UpdateYizotaData(YizotaData()))
					{
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
						FillYizotaListBox();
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
					RadNotification1.Text = "ይዞታ ዓይነት ባዶ መሆን አይችልም ";
					RadNotification1.ContentIcon = "Deny";
					RadNotification1.Show();
				}
			}
			else
			{
				RadNotification1.Text = "በመጀመርያ ይምረጡ";
				RadNotification1.ContentIcon = "Deny"; 
				RadNotification1.Show();
			}
		}

        /// <summary>
        /// Response.Redirect ends this request and sends the browser to the region lookup page, so
        /// anything typed into the form is not kept.
        /// </summary>
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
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
    }
}
