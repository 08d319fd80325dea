/*
 * Backs a page that registers employees by name and photo. A photo is read only when Preview is
 * pressed, which keeps its bytes in session under photoFile and shows them in gridEmployeePhoto.
 * Submit later sends that session value, with the typed name, to EmployeeController.SaveEmployee.
 * Choosing an employee in the list loads the stored name and photo, keeping the photo bytes in
 * session under a separate key. The list is filled on first load and again after each successful
 * save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENNORIA.RegistrationControllers;

namespace ZENNORIA.Registrations
{
    public partial class Employee : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillListBox();
            }
        }

        private Dictionary<String, String> EmployeeData()
        {
            Dictionary<String, String> data = new Dictionary<String, String>();

            if (!string.IsNullOrEmpty(txtName.Text))
                data.Add("Name", txtName.Text);
            else
                data.Add("Name", null);
            if (!string.IsNullOrEmpty(imgUpload.PostedFile.ToString()))
            {
                FileUpload img = (FileUpload)imgUpload;
                Byte[] imgByte = null;
                imgByte = new Byte[imgUpload.PostedFile.ContentLength];
                data.Add("img", imgByte.ToString());

            }
            else
                data.Add("img", null);
            return data;
        }

        /// <summary>
        /// Submit takes the photo from session, so it is null unless Preview ran earlier with a
        /// file. The name is sent as typed, even when empty.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Byte[] photoFile = (Byte[])Session["photoFile"];
            EmployeeController controller = new EmployeeController();
            if (controller.SaveEmployee(txtName.Text, photoFile))
            {
                // Clearing the session value keeps this photo from being attached to the next
                // employee saved.
                Session["photoFile"] = null;
                RadNotification1.Text = "Saved Sucessfully!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillListBox();
            }
            else
            {
                RadNotification1.Text = "Failed to Saved!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Rebuilds the list with column 0 as id and column 1 as name. The list is cleared only
        /// when rows come back, so an empty result leaves the previous items in place.
        /// </summary>
        protected void FillListBox()
        {
            EmployeeController controller = new EmployeeController();
            DataTable data = controller.LoadEmployee();
            if (data.Rows.Count > 0)
            {
                lbxEmployeeList.Items.Clear();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = data.Rows[i].ItemArray[0].ToString();
                    item.Text = data.Rows[i].ItemArray[1].ToString();
                    lbxEmployeeList.Items.Add(item);
                }

            }
        }

        protected void btnPreview_Click(object sender, EventArgs e)
        {
            Byte[] imgByte = null;
            String imgName = "";
            // Without a file nothing happens, and any bytes stored by an earlier preview stay in
            // session.
            if (imgUpload.HasFile)
            {
                imgName = imgUpload.FileName;
                try
                {
                    imgByte = imgUpload.FileBytes;
                    // The Submit handler reads the photo from this session entry, not from the
                    // upload control.
                    Session["photoFile"] = imgByte;
                    imgName = imgUpload.FileName;
                    // The grid is bound to a one-row table holding the file name and the bytes.
                    DataTable imgContainer = new DataTable();
                    imgContainer.Columns.Add("ImageName", typeof(String));
                    imgContainer.Columns.Add("employeePhoto", typeof(Byte[]));
                    imgContainer.Rows.Add(imgName, imgByte);
                    gridEmployeePhoto.DataSource = imgContainer;
                    gridEmployeePhoto.DataBind();
                }
                catch (Exception ex)
                {
                    RadNotification1.Text = "Problem: " + ex.Message.ToString();
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }

            }
        }

        protected void lbxEmployeeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EmployeeController controller = new EmployeeController();
            // Loads the picked employee by id, with column 1 as the name and column 2 as the photo
            // bytes. Rows[0] is read without a check, so at least one row must come back.
            DataTable data = controller.LoadEmployee(Convert.ToInt32(lbxEmployeeList.SelectedValue));
            txtName.Text = data.Rows[0].ItemArray[1].ToString();

            try
            {
                // A database null arrives as DBNull.Value, which passes this check but fails the
                // cast, and the catch then empties the grid.
                if (data.Rows[0].ItemArray[2] != null)
                {

                    Byte[] photoFile = (Byte[])data.Rows[0].ItemArray[2];

                    // The photo is kept under employeePhotoFile, not photoFile, so Submit does not
                    // pick up the loaded photo.
                    Session["employeePhotoFile"] = photoFile;
                    DataTable imgContainer = new DataTable();
                    imgContainer.Columns.Add("imageName", typeof(String));
                    imgContainer.Columns.Add("employeePhoto", typeof(Byte[]));
                    imgContainer.Rows.Add(" ", photoFile);
                    gridEmployeePhoto.DataSource = imgContainer;
                    gridEmployeePhoto.DataBind();

                }
            }
            catch (Exception)
            {
                gridEmployeePhoto.DataSource = null;
                gridEmployeePhoto.DataBind();
            }
        }


        protected void txtName_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
