/*
 * Builds a whole Telerik report in one constructor from plain arrays of expressions, so each
 * subclass passes only data and text. The constructor stacks three sections at a fixed 0.4-inch
 * line pitch, connects an ObjectDataSource to the first report parameter, and declares all the
 * parameters. Text is the single factory for every text box placed. Item positions come only from
 * array indexes, so reordering an array moves the lines on the page.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// What the letters and certificates share: the title in the page header, under it "ቀን " + Parameters.reportDate.Value where
    /// the report has that parameter; the lines in the detail section for the row of objectDataSource1 (dataMember of
    /// dataSource, called with the first report parameter, an integer), closed by the greeting in a letter or followed by
    /// the photos in a certificate; the signatures in the report footer, with the signers' roles in one line below them.
    /// The other report parameters are strings.
    /// </summary>
    public abstract class LetterDesigner : Telerik.Reporting.Report
    {
        /// <summary>
        /// parameters must hold at least one entry, the integer key the data method takes; an empty
        /// array throws when parameters[0] is read. Leaving roles null omits the roles line, and
        /// leaving photos null selects the letter layout with the greeting.
        /// </summary>
        protected LetterDesigner(string name, string title, Type dataSource, string dataMember, string[] parameters, string[] lines,
            string[] signatures, string roles = null, string[] photos = null)
        {
            ((ISupportInitialize)(this)).BeginInit();
            // The header grows from 0.5 to 1 inch only when reportDate is one of the parameters,
            // which makes room for the date box at 0.5 inch.
            bool dated = parameters.Contains("reportDate");
            var pageHeaderSection1 = new PageHeaderSection { Name = "pageHeaderSection1", Height = new Unit(dated ? 1D : 0.5D, UnitType.Inch) };
            var title1 = Text("textBox1", 0D, 0D, 6.5D, title);
            title1.Style.Font.Bold = true;
            title1.Style.TextAlign = HorizontalAlign.Center;
            pageHeaderSection1.Items.Add(title1);
            if (dated) pageHeaderSection1.Items.Add(Text("textBox2", 4.5D, 0.5D, 2D, "=\"ቀን \" + Parameters.reportDate.Value"));

            // The height reserves 0.4 inch per line plus one more slot: 0.4 inch for the greeting
            // or 1.2 inches for the photo row. For example, ten lines with photos give 4 + 1.2 =
            // 5.2 inches.
            var detail = new DetailSection { Name = "detail", Height = new Unit(0.4D * lines.Length + (photos == null ? 0.4D : 1.2D), UnitType.Inch) };
            // Numbering starts at textBox3 because the header uses textBox1 and textBox2; the
            // greeting takes the number right after the last line.
            detail.Items.AddRange(lines.Select((line, i) => Text("textBox" + (i + 3), 0D, 0.4D * i, 6.5D, line)).ToArray());
            // Photos sit side by side at 1.5-inch steps, just under the last line, each 1.2 inches
            // square; a second photo therefore starts at 1.5 inches.
            if (photos == null)
            {
                var regards = Text("textBox" + (lines.Length + 3), 0D, 0.4D * lines.Length, 6.5D, "ከመንፈሳዊ ሰላምታ ጋር!");
                regards.Style.TextAlign = HorizontalAlign.Center;
                detail.Items.Add(regards);
            }
            else detail.Items.AddRange(photos.Select((photo, i) => new PictureBox
            {
                Name = "pictureBox" + (i + 1),
                Location = new PointU(new Unit(1.5D * i, UnitType.Inch), new Unit(0.4D * lines.Length, UnitType.Inch)),
                Size = new SizeU(new Unit(1.2D, UnitType.Inch), new Unit(1.2D, UnitType.Inch)),
                MimeType = "image/jpeg",
                Value = photo,
            }).ToArray());

            var reportFooterSection1 = new ReportFooterSection { Name = "reportFooterSection1", Height = new Unit(0.8D, UnitType.Inch) };
            reportFooterSection1.Items.AddRange(signatures.Select((signature, i) =>
            {
                // Signatures step across the page by 3.5 inches, so two fit in the 6.5-inch width;
                // a third would start at 7 inches.
                var box = Text("signature" + (i + 1), 3.5D * i, 0D, 3D, signature);
                box.Style.Font.Bold = true;
                return box;
            }).ToArray());
            // roles is a single string for all signers, so only its inner spaces line each role up
            // under its signature.
            if (roles != null) reportFooterSection1.Items.Add(Text("roles", 0D, 0.4D, 6.5D, roles));

            var objectDataSource1 = new ObjectDataSource { Name = "objectDataSource1", DataSource = dataSource, DataMember = dataMember };
            // Only the first report parameter reaches the data method. Others, such as reportDate
            // or employeeName, are used only through Parameters expressions in the layout.
            objectDataSource1.Parameters.Add(new ObjectDataSourceParameter(parameters[0], typeof(int), "=Parameters." + parameters[0] + ".Value"));

            this.DataSource = objectDataSource1;
            this.Items.AddRange(new ReportItemBase[] { pageHeaderSection1, detail, reportFooterSection1 });
            this.PageSettings.Margins.Bottom = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Left = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Right = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Top = new Unit(1D, UnitType.Inch);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // The first parameter is declared Integer to match the int type of the
            // ObjectDataSource parameter; every other parameter is a String.
            this.ReportParameters.AddRange(parameters.Select((p, i) =>
                new ReportParameter { Name = p, Text = p, Type = i == 0 ? ReportParameterType.Integer : ReportParameterType.String }));
            this.Width = new Unit(6.5D, UnitType.Inch);
            this.Name = name;
            ((ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Every box is 0.3 inch high at an inch position; the caller sets the width, so the date
        /// and signature boxes can be narrower than a full 6.5-inch line.
        /// </summary>
        private static TextBox Text(string name, double left, double top, double width, string value)
        {
            return new TextBox
            {
                Name = name,
                Location = new PointU(new Unit(left, UnitType.Inch), new Unit(top, UnitType.Inch)),
                Size = new SizeU(new Unit(width, UnitType.Inch), new Unit(0.3D, UnitType.Inch)),
                Value = value,
            };
        }
    }
}
