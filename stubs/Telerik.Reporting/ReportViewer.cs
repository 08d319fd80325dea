// Stand-in for Telerik Reporting's web report viewer (Telerik.ReportViewer.WebForms.ReportViewer)
// (commercial library, not available). No layout engine, no paging, no export: inside its own <div> it
// writes the report's text boxes (one <div> each), pictures (<img>) and tables (<table>) in section order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using Telerik.Reporting;
using Telerik.Reporting.Expressions;
using Telerik.Reporting.Processing;

namespace Telerik.ReportViewer.WebForms
{
    /// <summary>
    /// Shows Report: report header, page header, the detail section once per row of Report.DataSource (once
    /// when it has none), page footer, report footer; each section's items in Items order. A table's body rows
    /// repeat once per row of its DataSource (or the report's). Headers and footers see the report's first row.
    /// </summary>
    public class ReportViewer : System.Web.UI.WebControls.WebControl
    {
        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public Telerik.Reporting.Report Report { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Report == null) return;
            ReportRun run = new ReportRun(Report);
            IList<object> rows = ReadRows(writer, run, Report.DataSource);
            object firstRow = rows != null && rows.Count > 0 ? rows[0] : null;

            RenderSections<ReportHeaderSection>(writer, run, firstRow);
            // The page header and footer are written once here, around all detail rows, whereas
            // Telerik Reporting prints them on every page.
            RenderSections<PageHeaderSection>(writer, run, firstRow);
            foreach (object row in rows ?? new object[] { null })
                RenderSections<DetailSection>(writer, run, row);
            RenderSections<PageFooterSection>(writer, run, firstRow);
            RenderSections<ReportFooterSection>(writer, run, firstRow);
        }

        private void RenderSections<TSection>(HtmlTextWriter writer, ReportRun run, object row) where TSection : ReportSectionBase
        {
            foreach (TSection section in Report.Items.OfType<TSection>())
                RenderItems(writer, run, section.Items, row);
        }

        private static void RenderItems(HtmlTextWriter writer, ReportRun run, IEnumerable<ReportItemBase> items, object row)
        {
            foreach (ReportItemBase item in items)
            {
                if (item is TextBox || item is PictureBox)
                {
                    AddStyle(writer, item);
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    RenderContent(writer, run, item, row);
                    writer.RenderEndTag();
                }
                else if (item is Table) RenderTable(writer, run, (Table)item, row);
                else RenderItems(writer, run, item.Items, row);
            }
        }

        private static void RenderContent(HtmlTextWriter writer, ReportRun run, ReportItemBase item, object row)
        {
            TextBox textBox = item as TextBox;
            PictureBox pictureBox = item as PictureBox;
            if (textBox != null) WriteText(writer, ExpressionEvaluator.Format(ExpressionEvaluator.Evaluate(textBox.Value, run.Report, row)));
            else if (pictureBox != null) RenderPicture(writer, run, pictureBox, row);
            else if (item is Table) RenderTable(writer, run, (Table)item, row);
            else if (item != null) RenderItems(writer, run, item.Items, row);
        }

        private static void RenderTable(HtmlTextWriter writer, ReportRun run, Table table, object row)
        {
            IList<object> rows = ReadRows(writer, run, table.DataSource ?? run.Report.DataSource)
                ?? new List<object> { row };
            TableBody body = table.Body;
            int rowCount = body.Rows.Count, columnCount = body.Columns.Count;
            bool[,] covered = new bool[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                {
                    BodyCell cell = covered[r, c] ? null : body.GetCell(r, c);
                    if (cell == null) continue;
                    for (int rr = r; rr < Math.Min(rowCount, r + cell.RowSpan); rr++)
                        for (int cc = c; cc < Math.Min(columnCount, c + cell.ColumnSpan); cc++)
                            covered[rr, cc] = rr != r || cc != c;
                }

            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            if (table.ColumnGroups.Any(g => g.ReportItem != null))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (TableGroup group in table.ColumnGroups)
                {
                    int span = Leaves(group);
                    if (span > 1) writer.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString());
                    AddStyle(writer, group.ReportItem);
                    writer.RenderBeginTag(HtmlTextWriterTag.Th);
                    RenderContent(writer, run, group.ReportItem, rows.Count > 0 ? rows[0] : row);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
            // The table's row groups and their groupings are never read here, so the whole body
            // repeats once per data row. Telerik Reporting instead groups and repeats body rows as
            // the table's row groups define.
            foreach (object dataRow in rows)
                for (int r = 0; r < rowCount; r++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    for (int c = 0; c < columnCount; c++)
                    {
                        if (covered[r, c]) continue;
                        BodyCell cell = body.GetCell(r, c);
                        if (cell != null)
                        {
                            if (cell.RowSpan > 1) writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, cell.RowSpan.ToString());
                            if (cell.ColumnSpan > 1) writer.AddAttribute(HtmlTextWriterAttribute.Colspan, cell.ColumnSpan.ToString());
                            AddStyle(writer, cell.Item);
                        }
                        writer.RenderBeginTag(HtmlTextWriterTag.Td);
                        if (cell != null) RenderContent(writer, run, cell.Item, dataRow);
                        writer.RenderEndTag();
                    }
                    writer.RenderEndTag();
                }
            writer.RenderEndTag();
        }

        private static int Leaves(TableGroup group)
        {
            return group.ChildGroups.Count == 0 ? 1 : group.ChildGroups.Sum(g => Leaves(g));
        }

        // An Image or byte[] (or an expression giving one) as an <img> with a data URI; anything else is skipped.
        private static void RenderPicture(HtmlTextWriter writer, ReportRun run, PictureBox pictureBox, object row)
        {
            object value = ExpressionEvaluator.Evaluate(pictureBox.Value, run.Report, row);
            byte[] bytes = value as byte[];
            string mimeType = pictureBox.MimeType;
            Image image = value as Image;
            if (image != null)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        bytes = stream.ToArray();
                        mimeType = "image/png";
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
            if (bytes == null || bytes.Length == 0) return;
            if (bytes.Length > 3 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G') mimeType = "image/png";
            else if (bytes.Length > 2 && bytes[0] == 0xFF && bytes[1] == 0xD8) mimeType = "image/jpeg";
            else if (bytes.Length > 2 && bytes[0] == 'G' && bytes[1] == 'I' && bytes[2] == 'F') mimeType = "image/gif";
            writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:" + (mimeType ?? "application/octet-stream") + ";base64," + Convert.ToBase64String(bytes));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, pictureBox.Name ?? "");
            if (pictureBox.Size.Width.Value > 0) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, pictureBox.Size.Width.ToString());
            if (pictureBox.Size.Height.Value > 0) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, pictureBox.Size.Height.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }

        // The rows of a data source, or null when there is none; a source that fails shows its error and has no rows.
        private static IList<object> ReadRows(HtmlTextWriter writer, ReportRun run, object dataSource)
        {
            try
            {
                return run.GetRows(dataSource);
            }
            catch (Exception e)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "report-error");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText("The report data could not be read: " + e.Message);
                writer.RenderEndTag();
                return new List<object>();
            }
        }

        private static void AddStyle(HtmlTextWriter writer, ReportItemBase item)
        {
            if (item == null) return;
            if (!string.IsNullOrEmpty(item.Name)) writer.AddAttribute("data-name", item.Name);
            Telerik.Reporting.Drawing.Style style = item.Style;
            if (style.Font.Bold) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
            if (style.Font.Underline) writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, "underline");
            if (style.Font.Size.HasValue) writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, style.Font.Size.Value.ToString());
            if (!style.Color.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(style.Color));
            if (style.TextAlign.HasValue) writer.AddStyleAttribute("text-align", style.TextAlign.Value.ToString().ToLowerInvariant());
        }

        private static void WriteText(HtmlTextWriter writer, string text)
        {
            string[] lines = text.Replace("\r\n", "\n").Split('\n', '\r');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0) writer.WriteBreak();
                writer.WriteEncodedText(lines[i]);
            }
        }
    }
}
