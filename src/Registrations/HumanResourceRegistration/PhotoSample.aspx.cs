/*
 * Previews an uploaded photo. Preview reads the uploaded file's bytes, stores them in session
 * under "photoFile", and binds a one-row table of file name and bytes to the grid. Submit hands
 * the request on to AgelgayInformation.aspx on the server.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class PhotoSample : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }
      
        protected void btnPreview_Click(object sender, EventArgs e)
        {
            byte[] Photofile = null;
            string ImageName = "";
            // If no file was chosen, nothing happens, and any earlier preview and session value
            // stay as they were.
            if (imgUpload.HasFile)
            {
                ImageName = imgUpload.FileName;
                RadNotification1.Text = "Problem: "+ImageName;
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                try
                {
                    Photofile = imgUpload.FileBytes;
                    // Keeping the raw bytes in session lets them outlive this request, since the
                    // upload control does not keep its file across postbacks.
                    Session["photoFile"] = Photofile;
                    ImageName = imgUpload.FileName;
                    DataTable datPhoto = new DataTable();
                    datPhoto.Columns.Add("ImageName", typeof(string));
                    datPhoto.Columns.Add("employeePhoto", typeof(byte[]));
                    DataRowCollection drPhoto = datPhoto.Rows;
                    // The values are added in column order: the name first, then the bytes.
                    drPhoto.Add(ImageName, Photofile);
                    gridEmployeePhoto.DataSource = datPhoto;
                    gridEmployeePhoto.DataBind();
                }
                catch (Exception ex)
                {
                    RadNotification1.Text = "Problem: "+ex.Message.ToString();
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }
            }
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Server.Transfer moves execution to the other page within the same request, so the
            // browser's address does not change.
            Server.Transfer("AgelgayInformation.aspx");
        }
    }
}
