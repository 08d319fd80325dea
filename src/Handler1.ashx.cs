/*
 * Sets an image content type and copies the stream returned by EmployeeController.ShowEmpImage for
 * the fixed argument 41 into the response in 4096-byte chunks, stopping when Read returns 0.
 */
using System.Web;
using System.IO;
using ZENNORIA.RegistrationControllers;

namespace ZENNORIA
{
    public class Handler1 : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpg";
            
            EmployeeController empCon = new EmployeeController();
            Stream stream = empCon.ShowEmpImage(41);

            byte[] buffer = new byte[4096];
            int bytesRead = stream.Read(buffer, 0, 4096);
            while (bytesRead > 0)
            {
                // Read may return fewer than 4096 bytes, so each Write sends only bytesRead bytes.
                context.Response.OutputStream.Write(buffer, 0, bytesRead);
                bytesRead = stream.Read(buffer, 0, 4096);
            }
        }

        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
