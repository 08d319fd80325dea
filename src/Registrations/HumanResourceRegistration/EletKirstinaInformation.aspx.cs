/*
 * Code-behind for a registration page that keeps records about a baby: parent and baby names,
 * gender, a birth date and a second date, two further names, a description and a photo, all stored
 * and loaded through EletKirstinaInformationController. The page has two modes. Save mode is set
 * on first load and after clearing; update mode is set when a record is picked from the list box,
 * which loads that record into the form. A photo reaches the controller only through
 * Session["photoFile"]: the preview button fills it, and a successful save or update empties it.
 * Dates are shown and typed in the Ethiopian calendar through DateConverter; the page turns them
 * back into Gregorian only inside AreDatesCorrect, and KirstnaData sends the text as typed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class EletKirstinaInformation : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so typed values and list selections survive
            // postbacks. It assumes Session["UserFullName"] is set, because ToString on a missing
            // entry throws.
            if (!IsPostBack)
            {
                RenderSearchingComponentsNon();
                RenderSave();
                FillKirstinaListBox();
                RenderReportViewerNon();
                // The "d" format uses the server's current culture, and ChangeToEthiopian parses
                // the result back with that same culture before converting it.
                txtRegistrationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                txtHRName.Text = Session["UserFullName"].ToString();
            }
        }



        /// <summary>
        /// Save mode: only a new record can be stored. The certificate button stays off because it
        /// needs a selected record.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            btnBirthCertificate.Enabled = false;
        }

        /// <summary>
        /// Update mode, entered after a list selection: Save is disabled so the loaded record is
        /// not inserted a second time.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnBirthCertificate.Enabled = true;
        }

        private void RenderReportViewerNon()
        {
            rvKirstinaCertificate.Visible = false;
        }
        private void RenderReportViewer()
        {
            rvKirstinaCertificate.Visible = true;
        }

        /// <summary>
        /// Column 0 of each row becomes the item value, which is the record Id used later. Column 1
        /// becomes the displayed text.
        /// </summary>
        private void FillKirstinaListBox()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();
            DataTable LoadKirstnaInformationResult = EletKirstinaInformationController.LoadKirstnaInformation();

            // When the controller returns no rows, the list is not cleared, so the previous items
            // remain.
            if (LoadKirstnaInformationResult.Rows.Count > 0)
            {
                lbxKirstinaInformation.Items.Clear();

                for (int i = 0; i < LoadKirstnaInformationResult.Rows.Count; i++)
                {
                    ListItem ListItem = new ListItem();

                    ListItem.Text = LoadKirstnaInformationResult.Rows[i].ItemArray[1].ToString();
                    ListItem.Value = LoadKirstnaInformationResult.Rows[i].ItemArray[0].ToString();

                    lbxKirstinaInformation.Items.Add(ListItem);
                }

            }


        }

        /// <summary>
        /// Only the record fields are reset. The registration date, HR name, photo grid, list
        /// selection and Session["photoFile"] are left as they are.
        /// </summary>
        private void ClearKirstinaComponents()
        {
            txtFatherFullName.Text = String.Empty;
            txtMotherFullName.Text = String.Empty;
            txtBabyFullName.Text = String.Empty;
            txtBabyKirstinaSim.Text = String.Empty;

            rbGender.ClearSelection();
            txtBabyBirthDate.Text = String.Empty;
            txtKirstanaDate.Text = String.Empty;
            txtKirstnaAbatFullName.Text = String.Empty;
            txtKirstinaYnesutKahinSim.Text = String.Empty;
            txtDescription.Text = String.Empty;

            RenderSave();
        }

        /// <summary>
        /// Builds the key/value set that both SaveKirstinaData and UpdateEletKirstina receive, so
        /// its key names must match what the controller reads. Dates go out as the Ethiopian text
        /// typed in the boxes.
        /// </summary>
        private Dictionary<string, string> KirstnaData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("Father_Full_Name", txtFatherFullName.Text);
            data.Add("Mother_Full_Name", txtMotherFullName.Text);
            data.Add("Baby_Full_Name", txtBabyFullName.Text);
            data.Add("Baby_Kirstna_Sim", txtBabyKirstinaSim.Text);
            data.Add("Baby_Gender", rbGender.SelectedValue);
            data.Add("Baby_Birth_Date", txtBabyBirthDate.Text);
            data.Add("Baby_Kirstna_Date", txtKirstanaDate.Text);
            data.Add("Kirstna_Abat_Sim", txtKirstnaAbatFullName.Text);
            data.Add("Kirstna_Yanesut_Kahin_Sim", txtKirstinaYnesutKahinSim.Text);
            data.Add("Kirstna_Description", txtDescription.Text);
            data.Add("Registration_Date", txtRegistrationDate.Text);
            // This line requires Session["UserID"] to be set.
            data.Add("UserID", Session["UserID"].ToString());
            // SelectedValue is an empty string when no list item is selected, which is the case
            // for a new record.
            data.Add("Id", lbxKirstinaInformation.SelectedValue);

            return data;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearKirstinaComponents();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Three ordered pairs are checked: the birth date comes before the second date, the
            // birth date comes before today, and the second date comes before today. Today is
            // converted to Ethiopian first so that every input takes the same path through
            // ConvertToGregorian. Because & is used, all three checks are always evaluated.
            if (AreDatesCorrect(txtBabyBirthDate.Text, txtKirstanaDate.Text) & AreDatesCorrect(txtBabyBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))) & AreDatesCorrect(txtKirstanaDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
            {

                ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();
                // The value is null when no photo was previewed in this session, and null is
                // passed on to the controller.
                Byte[] imageByte = (Byte[])Session["photoFile"];

                if (EletKirstinaInformationController.SaveKirstinaData(KirstnaData(), imageByte))
                {
                    // Clearing the session photo stops the next save or update from attaching the
                    // same image again.
                    Session["photoFile"] = null;
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    RenderSave();
                    // The form is not cleared after a save, and the list is reloaded so that the
                    // new record appears.
                    FillKirstinaListBox();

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

        /// <summary>
        /// Converts both Ethiopian dates to Gregorian and parses them as en-US. The result is true
        /// only when endDate is at least one rounded day after startDate and startDate is before
        /// today's date. For example, a start of 10 days ago and an end of 3 days ago give
        /// TotalDays 7, so the result is true; equal dates give 0, so the result is false.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        {

            ZENNORIA.Supporting_Tools.DateConverter BDateConverter = new ZENNORIA.Supporting_Tools.DateConverter();

            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);

            // The difference is end minus start, so a start date later than the end date gives a
            // negative TotalDays.
            TimeSpan difference = Convert.ToDateTime(DateTime.Parse(BDateConverter.ConvertToGregorian(endDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(BDateConverter.ConvertToGregorian(startDate), culture)));


            // Convert.ToInt32 rounds TotalDays to the nearest whole day; it does not truncate. The
            // second test compares against today as produced by "d" in the current culture.
            if ((Convert.ToInt32(difference.TotalDays) > 0) && ((Convert.ToDateTime(DateTime.Parse(BDateConverter.ConvertToGregorian(startDate), culture)) < Convert.ToDateTime(DateTime.UtcNow.ToString("d")))))
                return true;
            else
                return false;



        }

        /// <summary>
        /// Loads one record by the Id held in the selected item's value and fills every field from
        /// fixed column positions 1 to 12 and 14. Columns 6, 7 and 11 are dates converted to
        /// Ethiopian for display. It then switches to update mode. If the controller returns no
        /// rows, the form and mode are left unchanged.
        /// </summary>
        protected void lbxKirstinaInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Id = Convert.ToInt32(lbxKirstinaInformation.SelectedValue);

            ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();

            DataTable LoadKirstinaInfomationResult = EletKirstinaInformationController.LoadKirstinaInfomation(Id);
            ZENNORIA.Supporting_Tools.DateConverter BDateConverter = new Supporting_Tools.DateConverter();

            if (LoadKirstinaInfomationResult.Rows.Count > 0)
            {

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[1].ToString() != "")
                    txtFatherFullName.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[1].ToString();
                else
                    txtFatherFullName.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[2].ToString() != "")
                    txtMotherFullName.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[2].ToString();
                else
                    txtMotherFullName.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[3].ToString() != "")
                    txtBabyFullName.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[3].ToString();
                else
                    txtBabyFullName.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[4].ToString() != "")
                    txtBabyKirstinaSim.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[4].ToString();
                else
                    txtBabyKirstinaSim.Text = String.Empty;

                // Setting SelectedValue needs the stored value to match one of the radio items.
                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[5].ToString() != "")
                    rbGender.SelectedValue = LoadKirstinaInfomationResult.Rows[0].ItemArray[5].ToString();
                else
                    rbGender.ClearSelection();


                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[6].ToString() != "")
                    txtBabyBirthDate.Text = ChangeToEthiopian(LoadKirstinaInfomationResult.Rows[0].ItemArray[6].ToString());
                else
                    txtBabyBirthDate.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[7].ToString() != "")
                    txtKirstanaDate.Text = ChangeToEthiopian(LoadKirstinaInfomationResult.Rows[0].ItemArray[7].ToString());
                else
                    txtKirstanaDate.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[8].ToString() != "")
                    txtKirstnaAbatFullName.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[8].ToString();
                else
                    txtKirstnaAbatFullName.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[9].ToString() != "")
                    txtKirstinaYnesutKahinSim.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[9].ToString();
                else
                    txtKirstinaYnesutKahinSim.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[10].ToString() != "")
                    txtDescription.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[10].ToString();
                else
                    txtDescription.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[11].ToString() != "")
                    txtRegistrationDate.Text = ChangeToEthiopian(LoadKirstinaInfomationResult.Rows[0].ItemArray[11].ToString());
                else
                    txtRegistrationDate.Text = String.Empty;

                if (LoadKirstinaInfomationResult.Rows[0].ItemArray[12].ToString() != "")
                    txtHRName.Text = LoadKirstinaInfomationResult.Rows[0].ItemArray[12].ToString();
                else
                    txtHRName.Text = String.Empty;

                //picture

                try
                {
                    // A database null arrives as DBNull.Value, not as null. It passes this test,
                    // the cast on the next line throws, and the catch below empties the grid.
                    if (LoadKirstinaInfomationResult.Rows[0].ItemArray[14] != null)
                    {
                        var imageByte = (byte[])LoadKirstinaInfomationResult.Rows[0].ItemArray[14];

                        // The loaded photo is kept under a different session key from "photoFile".
                        // An update without a fresh preview therefore sends whatever "photoFile"
                        // currently holds.
                        Session["babyPhotoFile"] = imageByte;

                        DataTable gridData = new DataTable();
                        gridData.Columns.Add("imageName", typeof(string));
                        gridData.Columns.Add("babyPhoto", typeof(Byte[]));
                        // A one-row table lets the RadGrid show the image bytes. The name column
                        // is filled with a blank.
                        gridData.Rows.Add(" ", imageByte);
                        gridBabyPhoto.DataSource = gridData;
                        gridBabyPhoto.DataBind();
                    }

                }
                catch (Exception)
                {
                    gridBabyPhoto.DataSource = null;
                    gridBabyPhoto.DataBind();
                }

                RenderUpdate();
            }
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it parses with the current
        /// culture, reformats the value as MM/dd/yyyy and passes it to ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }


            ZENNORIA.Supporting_Tools.DateConverter BDateConverter = new ZENNORIA.Supporting_Tools.DateConverter();

            string ConvertToString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return BDateConverter.ConvertToEthiopian2(ConvertToString);


        }

        /// <summary>
        /// Unlike save, an update runs no date validation. The record Id comes from the list
        /// selection through KirstnaData.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();

            Byte[] imageByte = (Byte[])Session["photoFile"];

            if (EletKirstinaInformationController.UpdateEletKirstina(KirstnaData(), imageByte))
            {
                Session["photoFile"] = null;

                RadNotification1.Text = "በትክክል ተሻሽሏል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                // Reloading the list clears its items and so removes the selection;
                // ClearKirstinaComponents then resets the fields and returns the page to save
                // mode.
                FillKirstinaListBox();
                RenderSave();
                ClearKirstinaComponents();

            }
            else
            {
                RadNotification1.Text = "መረጃው አልተሻሻለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void txtDescription_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only this handler writes Session["photoFile"]. It also previews the upload in the grid.
        /// Without a posted file nothing changes, so a photo previewed earlier remains queued for
        /// the next save or update.
        /// </summary>
        protected void btnPreview_Click1(object sender, EventArgs e)
        {
            Byte[] FileByte = null;
            string FileName = "";

            if (FileUpload1.HasFile)
            {
                FileName = FileUpload1.FileName;

                try
                {
                    FileByte = FileUpload1.FileBytes;
                    Session["photoFile"] = FileByte;

                    FileName = FileUpload1.FileName;
                    DataTable gridData = new DataTable();
                    gridData.Columns.Add("ImageName", typeof(string));
                    gridData.Columns.Add("babyPhoto", typeof(Byte[]));
                    gridData.Rows.Add(FileName, FileByte);
                    gridBabyPhoto.DataSource = gridData;
                    gridBabyPhoto.DataBind();

                }
                catch (Exception ex)
                {
                    RadNotification1.Text = "Problem: " + ex.Message.ToString();
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }
            }
        }

        /// <summary>
        /// The report is bound only when column 15 of the certificate row equals "1" and column 12
        /// is non-empty. Otherwise a refusal notification is shown.
        /// </summary>
        protected void btnBirthCertificate_Click(object sender, EventArgs e)
        {
            int Id = Convert.ToInt32(lbxKirstinaInformation.SelectedValue);

            ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();

            DataTable LoadKirstnaInformationResult = EletKirstinaInformationController.LoadKirstnaInformationForCertificateDataBinding(Id);

            ZENNORIA.Supporting_Tools.DateConverter BDateConverter = new Supporting_Tools.DateConverter();

            if ((LoadKirstnaInformationResult.Rows[0].ItemArray[15].ToString() == "1") && (LoadKirstnaInformationResult.Rows[0].ItemArray[12].ToString() != ""))
            {
                ZENNORIA.Certificates_and_Letters.KirstinaCertificateDesigner KirstinaCertificateDesigner = new ZENNORIA.Certificates_and_Letters.KirstinaCertificateDesigner();
                KirstinaCertificateDesigner.DataSource = LoadKirstnaInformationResult;
                // The designer report takes the whole DataTable as its data source. The viewer
                // becomes visible, and the tooltip that holds it is then opened.
                this.rvKirstinaCertificate.Report = KirstinaCertificateDesigner;


                RenderReportViewer();

                ttForReport.Show();
            }
            else
            {

                RadNotification1.Text = "ይቅርታ ይህን ለማድረግ የሚያስችል መርጃ አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();

            }

        }

        /// <summary>
        /// Shows the search controls with an empty search box; btnSearch_Click hides them again
        /// after a successful search.
        /// </summary>
        protected void btnSearchInformation_Click(object sender, EventArgs e)
        {
            txtNameForSearching.Text = String.Empty;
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

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty name runs no search and leaves the search controls visible.
            if (txtNameForSearching.Text != "")
            {
                SearchKirstinalInformation(txtNameForSearching.Text);
                RenderSearchingComponentsNon();
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ መፈለጊያ ስም ";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }

        }

        /// <summary>
        /// Fills the list with the same column layout as FillKirstinaListBox: column 0 is the value
        /// and column 1 is the text. When nothing matches, the current list is kept and a
        /// notification is shown.
        /// </summary>
        private void SearchKirstinalInformation(string name)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController EletKirstinaInformationController = new ZENNORIA.RegistrationControllers.HumanResourceControllers.EletKirstinaInformationController();

            DataTable SearchKirstinaIformationResult = EletKirstinaInformationController.SearchKirstinaIformation(name);

            if (SearchKirstinaIformationResult.Rows.Count > 0)
            {
                lbxKirstinaInformation.Items.Clear();
                for (int i = 0; i < SearchKirstinaIformationResult.Rows.Count; i++)
                {
                    ListItem ListItem1 = new ListItem();
                    ListItem1.Value = SearchKirstinaIformationResult.Rows[i].ItemArray[0].ToString();
                    ListItem1.Text = SearchKirstinaIformationResult.Rows[i].ItemArray[1].ToString();
                    lbxKirstinaInformation.Items.Add(ListItem1);


                }
            }
            else
            {
                RadNotification1.Text = "ይቅርታ ማግኘት አልተቻለም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();

            }
        }
        protected void btnSearchKirstinaInformation_Click(object sender, EventArgs e)
        {
            RadNotification1.Text = "Here Works";
            RadNotification1.ContentIcon = "Ok";
            RadNotification1.Show();
        }
    }
}
