using System;
using System.ComponentModel;
using System.Linq;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Reports
{
    /// <summary>
    /// The HR list reports: a page header with the title, the department (where the page sets one), the date range and
    /// the report date, and a table with one column per field of the rows that objectDataSource1 gets by calling a
    /// ReportCode loader with arguments taken from the report parameters.
    /// </summary>
    public abstract class ListReportDesigner : Telerik.Reporting.Report
    {
        /// <param name="parameters">The report parameters the pages set, space-separated, in the order [department id,
        /// department name,] start date, end date, report date; a name ending in "Id" is an integer.</param>
        /// <param name="arguments">The loader's arguments, space-separated: "name" takes the report parameter of that
        /// name, "name=parameter" another one.</param>
        /// <param name="columns">Column title and field name, in pairs.</param>
        protected void InitializeComponent(string title, Type dataSource, string dataMember, string parameters, string arguments, params string[] columns)
        {
            string[] names = parameters.Split(' ');
            int count = names.Length;
            PageHeaderSection pageHeaderSection1 = new PageHeaderSection();
            DetailSection detail = new DetailSection();
            Table table1 = new Table();
            TableGroup detailGroup = new TableGroup();
            ObjectDataSource objectDataSource1 = new ObjectDataSource();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            string[] header = { title, count == 5 ? "= Parameters." + names[1] + ".Value" : null,
                "=\"ከ \" + Parameters." + names[count - 3] + ".Value + \" እስከ \" + Parameters." + names[count - 2] + ".Value",
                "=\"ቀን \" + Parameters." + names[count - 1] + ".Value" };
            foreach (string line in header.Where(l => l != null))
            {
                TextBox textBox = Cell(line, 9D, pageHeaderSection1.Items.Count);
                textBox.Style.Font.Bold = line == title;
                textBox.Style.TextAlign = HorizontalAlign.Center;
                pageHeaderSection1.Items.Add(textBox);
            }
            pageHeaderSection1.Height = new Unit(0.3D * pageHeaderSection1.Items.Count, UnitType.Inch);
            pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // table1: a header cell and a "= Fields.X" cell per column; the body repeats once per row
            // 
            table1.Body.Rows.Add(new TableBodyRow(new Unit(0.3D, UnitType.Inch)));
            for (int i = 0; i < columns.Length / 2; i++)
            {
                TextBox heading = Cell(columns[2 * i], 1.2D, 0);
                TextBox field = Cell("= Fields." + columns[2 * i + 1], 1.2D, 0);
                heading.Style.Font.Bold = true;
                table1.Body.Columns.Add(new TableBodyColumn(new Unit(1.2D, UnitType.Inch)));
                table1.Body.SetCellContent(0, i, field);
                table1.ColumnGroups.Add(new TableGroup { Name = "group" + i, ReportItem = heading });
                table1.Items.AddRange(new ReportItemBase[] { field, heading });
            }
            detailGroup.Groupings.Add(new Telerik.Reporting.Data.Grouping(null));
            detailGroup.Name = "detailTableGroup";
            table1.RowGroups.Add(detailGroup);
            table1.DataSource = objectDataSource1;
            table1.Name = "table1";
            table1.Size = new SizeU(new Unit(1.2D * (columns.Length / 2), UnitType.Inch), new Unit(0.6D, UnitType.Inch));
            // 
            // detail
            // 
            detail.Height = new Unit(0.6D, UnitType.Inch);
            detail.Items.Add(table1);
            detail.Name = "detail";
            // 
            // objectDataSource1
            // 
            objectDataSource1.DataMember = dataMember;
            objectDataSource1.DataSource = dataSource;
            objectDataSource1.Name = "objectDataSource1";
            objectDataSource1.Parameters.AddRange(arguments.Split(' ').Select(a => a.Split('=')).Select(a =>
                new ObjectDataSourceParameter(a[0], IsInteger(a.Last()) ? typeof(int) : typeof(string), "=Parameters." + a.Last() + ".Value")));
            // 
            // the report
            // 
            this.Items.AddRange(new ReportItemBase[] { pageHeaderSection1, detail });
            this.PageSettings.Landscape = true;
            this.PageSettings.Margins.Bottom = new Unit(0.5D, UnitType.Inch);
            this.PageSettings.Margins.Left = new Unit(0.5D, UnitType.Inch);
            this.PageSettings.Margins.Right = new Unit(0.5D, UnitType.Inch);
            this.PageSettings.Margins.Top = new Unit(0.5D, UnitType.Inch);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            foreach (string name in names)
                this.ReportParameters.Add(new ReportParameter { Name = name, Text = name, Type = IsInteger(name) ? ReportParameterType.Integer : ReportParameterType.String });
            this.Width = new Unit(10D, UnitType.Inch);
            this.Name = GetType().Name;
            ((ISupportInitialize)(this)).EndInit();
        }

        private static bool IsInteger(string parameter)
        {
            return parameter.EndsWith("Id", StringComparison.Ordinal);
        }

        private int textBoxes;

        private TextBox Cell(string value, double width, int line)
        {
            TextBox textBox = new TextBox();
            textBox.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.3D * line, UnitType.Inch));
            textBox.Name = "textBox" + (++textBoxes);
            textBox.Size = new SizeU(new Unit(width, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            textBox.Value = value;
            return textBox;
        }
    }
}
