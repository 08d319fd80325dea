/*
 * Builds a Telerik letter layout for one employee. The page header shows two resource images and a
 * title, and the report header shows the reportDate parameter. The detail and footer tables bind
 * to one object data source, which is called with the employeeId parameter. The employeeName
 * parameter is declared but never read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// Summary description for GenerateRepresentationtLetter.
    /// </summary>
    public class GenerateRepresentationtLetterDesigner : Telerik.Reporting.Report
    {
        private PageHeaderSection pageHeaderSection1;
        private DetailSection detail;
        private PageFooterSection pageFooterSection1;
        /// <summary>
        /// Shared by table1 and table2, so both read the same rows. Each returned row repeats the
        /// tables' body rows through their empty-grouping detail groups.
        /// </summary>
        private ObjectDataSource objectDataSource1;
        private ReportHeaderSection reportHeaderSection1;
        private ReportFooterSection reportFooterSection1;
        private TextBox textBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox1;
        private TextBox textBox4;
        private TextBox textBox9;
        private TextBox textBox12;
        private TextBox textBox2;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox15;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox13;
        private Table table1;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox11;
        private TextBox textBox21;
        private Table table2;
        private TextBox textBox14;

        public GenerateRepresentationtLetterDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Images and textBox12's text are loaded from resources by keys such as
        /// "pictureBox4.Value". Renaming a control without renaming its resource key breaks that
        /// lookup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GenerateRepresentationtLetterDesigner));
            TableGroup tableGroup1 = new TableGroup();
            TableGroup tableGroup2 = new TableGroup();
            TableGroup tableGroup3 = new TableGroup();
            TableGroup tableGroup4 = new TableGroup();
            TableGroup tableGroup5 = new TableGroup();
            TableGroup tableGroup6 = new TableGroup();
            TableGroup tableGroup7 = new TableGroup();
            TableGroup tableGroup8 = new TableGroup();
            TableGroup tableGroup9 = new TableGroup();
            TableGroup tableGroup10 = new TableGroup();
            TableGroup tableGroup11 = new TableGroup();
            TableGroup tableGroup12 = new TableGroup();
            TableGroup tableGroup13 = new TableGroup();
            TableGroup tableGroup14 = new TableGroup();
            ReportParameter reportParameter1 = new ReportParameter();
            ReportParameter reportParameter2 = new ReportParameter();
            ReportParameter reportParameter3 = new ReportParameter();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.pageHeaderSection1 = new PageHeaderSection();
            this.pictureBox4 = new PictureBox();
            this.textBox1 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.detail = new DetailSection();
            this.table1 = new Table();
            this.textBox7 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox8 = new TextBox();
            this.objectDataSource1 = new ObjectDataSource();
            this.pageFooterSection1 = new PageFooterSection();
            this.textBox21 = new TextBox();
            this.reportHeaderSection1 = new ReportHeaderSection();
            this.textBox9 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox2 = new TextBox();
            this.reportFooterSection1 = new ReportFooterSection();
            this.table2 = new Table();
            this.textBox16 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox18 = new TextBox();
            this.textBox15 = new TextBox();
            this.textBox19 = new TextBox();
            this.textBox20 = new TextBox();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // textBox13
            // 
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.19791659712791443D, UnitType.Inch));
            // 
            // textBox14
            // 
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new SizeU(new Unit(6.101389408111572D, UnitType.Inch), new Unit(0.19791659712791443D, UnitType.Inch));
            this.textBox14.Style.Font.Bold = true;
            this.textBox14.Style.TextAlign = HorizontalAlign.Center;
            this.textBox14.Value = "ከመንፈሳዊ ሰላምታ ጋር!";
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = new Unit(1.100000023841858D, UnitType.Inch);
            this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
            this.pictureBox4,
            this.textBox1,
            this.pictureBox1});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new PointU(new Unit(0.3979167938232422D, UnitType.Inch), new Unit(0.09791668504476547D, UnitType.Inch));
            this.pictureBox4.MimeType = "image/jpeg";
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new SizeU(new Unit(0.8000001311302185D, UnitType.Inch), new Unit(0.9000000953674316D, UnitType.Inch));
            this.pictureBox4.Value = resources.GetObject("pictureBox4.Value");
            // 
            // textBox1
            // 
            this.textBox1.Location = new PointU(new Unit(1.4000000953674316D, UnitType.Inch), new Unit(0.3978380262851715D, UnitType.Inch));
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(new Unit(6.727081775665283D, UnitType.Inch), new Unit(0.5000393390655518D, UnitType.Inch));
            this.textBox1.Style.Color = System.Drawing.Color.Blue;
            this.textBox1.Style.Font.Bold = true;
            this.textBox1.Style.Font.Size = new Unit(12D, UnitType.Point);
            this.textBox1.Style.TextAlign = HorizontalAlign.Center;
            this.textBox1.Value = "Example Parish Church Administration ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new PointU(new Unit(8.356249809265137D, UnitType.Inch), new Unit(0.09791668504476547D, UnitType.Inch));
            this.pictureBox1.MimeType = "image/jpeg";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new SizeU(new Unit(0.6999995112419128D, UnitType.Inch), new Unit(0.7999607920646667D, UnitType.Inch));
            this.pictureBox1.Value = resources.GetObject("pictureBox1.Value");
            // 
            // detail
            // 
            this.detail.Height = new Unit(1.4000002145767212D, UnitType.Inch);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.table1});
            this.detail.Name = "detail";
            // 
            // table1
            // 
            this.table1.Body.Columns.Add(new TableBodyColumn(new Unit(0.22083358466625214D, UnitType.Inch)));
            this.table1.Body.Columns.Add(new TableBodyColumn(new Unit(2.5020837783813477D, UnitType.Inch)));
            this.table1.Body.Columns.Add(new TableBodyColumn(new Unit(6.3562493324279785D, UnitType.Inch)));
            this.table1.Body.Rows.Add(new TableBodyRow(new Unit(0.3666664958000183D, UnitType.Inch)));
            this.table1.Body.Rows.Add(new TableBodyRow(new Unit(0.32916679978370667D, UnitType.Inch)));
            this.table1.Body.Rows.Add(new TableBodyRow(new Unit(0.433333158493042D, UnitType.Inch)));
            this.table1.Body.SetCellContent(0, 0, this.textBox7);
            this.table1.Body.SetCellContent(1, 0, this.textBox3);
            this.table1.Body.SetCellContent(1, 1, this.textBox5);
            this.table1.Body.SetCellContent(1, 2, this.textBox6);
            this.table1.Body.SetCellContent(2, 0, this.textBox11);
            this.table1.Body.SetCellContent(2, 1, this.textBox12, 1, 2);
            this.table1.Body.SetCellContent(0, 1, this.textBox8, 1, 2);
            this.table1.ColumnGroups.Add(tableGroup1);
            this.table1.ColumnGroups.Add(tableGroup2);
            this.table1.ColumnGroups.Add(tableGroup3);
            this.table1.DataSource = this.objectDataSource1;
            this.table1.Items.AddRange(new ReportItemBase[] {
            this.textBox7,
            this.textBox3,
            this.textBox5,
            this.textBox6,
            this.textBox11,
            this.textBox12,
            this.textBox8});
            this.table1.Location = new PointU(new Unit(0.19999997317790985D, UnitType.Inch), new Unit(0.1000000610947609D, UnitType.Inch));
            this.table1.Name = "table1";
            tableGroup5.Name = "Group1";
            tableGroup6.Name = "Group2";
            tableGroup7.Name = "Group3";
            tableGroup4.ChildGroups.Add(tableGroup5);
            tableGroup4.ChildGroups.Add(tableGroup6);
            tableGroup4.ChildGroups.Add(tableGroup7);
            tableGroup4.Groupings.AddRange(new Telerik.Reporting.Data.Grouping[] {
            new Telerik.Reporting.Data.Grouping("")});
            tableGroup4.Name = "DetailGroup";
            this.table1.RowGroups.Add(tableGroup4);
            this.table1.Size = new SizeU(new Unit(9.079167366027832D, UnitType.Inch), new Unit(1.1291664838790894D, UnitType.Inch));
            // 
            // textBox7
            // 
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new SizeU(new Unit(0.22083346545696259D, UnitType.Inch), new Unit(0.3666664958000183D, UnitType.Inch));
            this.textBox7.Style.TextAlign = HorizontalAlign.Right;
            this.textBox7.Value = "ለ፡ ";
            // 
            // textBox3
            // 
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new SizeU(new Unit(0.22083346545696259D, UnitType.Inch), new Unit(0.32916679978370667D, UnitType.Inch));
            this.textBox3.StyleName = "";
            // 
            // textBox5
            // 
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new SizeU(new Unit(2.5020840167999268D, UnitType.Inch), new Unit(0.32916679978370667D, UnitType.Inch));
            this.textBox5.Style.TextAlign = HorizontalAlign.Right;
            this.textBox5.StyleName = "";
            this.textBox5.Value = "ጉዳዩ፡ ";
            // 
            // textBox6
            // 
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new SizeU(new Unit(6.356249809265137D, UnitType.Inch), new Unit(0.32916679978370667D, UnitType.Inch));
            this.textBox6.Style.Font.Bold = true;
            this.textBox6.Style.Font.Size = new Unit(11D, UnitType.Point);
            this.textBox6.Style.Font.Underline = true;
            this.textBox6.StyleName = "";
            this.textBox6.Value = "ውክልና መስጠትን ይመለከታል";
            // 
            // textBox11
            // 
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new SizeU(new Unit(0.22083346545696259D, UnitType.Inch), new Unit(0.433333158493042D, UnitType.Inch));
            this.textBox11.StyleName = "";
            // 
            // textBox12
            // 
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new SizeU(new Unit(8.858333587646484D, UnitType.Inch), new Unit(0.433333158493042D, UnitType.Inch));
            this.textBox12.Style.TextAlign = HorizontalAlign.Left;
            this.textBox12.StyleName = "";
            this.textBox12.Value = resources.GetString("textBox12.Value");
            // 
            // textBox8
            // 
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new SizeU(new Unit(8.858333587646484D, UnitType.Inch), new Unit(0.3666664958000183D, UnitType.Inch));
            this.textBox8.Style.Font.Bold = true;
            this.textBox8.Style.Font.Size = new Unit(11D, UnitType.Point);
            this.textBox8.Style.Font.Underline = true;
            this.textBox8.Value = "= Fields.TewokayName";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataMember = "GetEmployeeRepresntationLetter";
            this.objectDataSource1.DataSource = typeof(ZENNORIA.ReportCode.Certificates_and_Letters.EmployeeRepresntationLetter);
            this.objectDataSource1.Name = "objectDataSource1";
            this.objectDataSource1.Parameters.AddRange(new ObjectDataSourceParameter[] {
            new ObjectDataSourceParameter("employeeId", typeof(int), "=Parameters.employeeId.Value")});
            // 
            // pageFooterSection1
            // 
            this.pageFooterSection1.Height = new Unit(1D, UnitType.Inch);
            this.pageFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox21});
            this.pageFooterSection1.Name = "pageFooterSection1";
            // 
            // textBox21
            // 
            this.textBox21.Location = new PointU(new Unit(2.5D, UnitType.Inch), new Unit(0.5D, UnitType.Inch));
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new SizeU(new Unit(4.599999904632568D, UnitType.Inch), new Unit(0.2999604642391205D, UnitType.Inch));
            this.textBox21.Style.TextAlign = HorizontalAlign.Center;
            this.textBox21.Value = "Example Cathedral Administration Office";
            // 
            // reportHeaderSection1
            // 
            this.reportHeaderSection1.Height = new Unit(1.399999976158142D, UnitType.Inch);
            this.reportHeaderSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox9,
            this.textBox4,
            this.textBox2});
            this.reportHeaderSection1.Name = "reportHeaderSection1";
            // 
            // textBox9
            // 
            this.textBox9.Location = new PointU(new Unit(0.7999998927116394D, UnitType.Inch), new Unit(0.8999999165534973D, UnitType.Inch));
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new SizeU(new Unit(5.600000381469727D, UnitType.Inch), new Unit(0.40000009536743164D, UnitType.Inch));
            this.textBox9.Style.Font.Bold = true;
            this.textBox9.Style.Font.Size = new Unit(10D, UnitType.Point);
            this.textBox9.Style.TextAlign = HorizontalAlign.Center;
            this.textBox9.Value = " በስመ አብ ወወልድ ወመንፈስ ቅዱስ አሐዱ፡፡ አምላክ አሜን!";
            // 
            // textBox4
            // 
            this.textBox4.Location = new PointU(new Unit(5.8125D, UnitType.Inch), new Unit(0.6000000834465027D, UnitType.Inch));
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new SizeU(new Unit(2.9083340167999268D, UnitType.Inch), new Unit(0.19999997317790985D, UnitType.Inch));
            this.textBox4.Value = "=\"ቀን \" +Parameters.reportDate.Value";
            // 
            // textBox2
            // 
            this.textBox2.Location = new PointU(new Unit(5.8125D, UnitType.Inch), new Unit(0.19999997317790985D, UnitType.Inch));
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(new Unit(2.9083340167999268D, UnitType.Inch), new Unit(0.19999997317790985D, UnitType.Inch));
            this.textBox2.Value = "=\"ቁጥር --------------- \" ";
            // 
            // reportFooterSection1
            // 
            this.reportFooterSection1.Height = new Unit(1.5000003576278687D, UnitType.Inch);
            this.reportFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.table2});
            this.reportFooterSection1.Name = "reportFooterSection1";
            // 
            // table2
            // 
            this.table2.Body.Columns.Add(new TableBodyColumn(new Unit(3.0506949424743652D, UnitType.Inch)));
            this.table2.Body.Columns.Add(new TableBodyColumn(new Unit(3.0506949424743652D, UnitType.Inch)));
            this.table2.Body.Columns.Add(new TableBodyColumn(new Unit(3.0506949424743652D, UnitType.Inch)));
            this.table2.Body.Rows.Add(new TableBodyRow(new Unit(0.5312503576278687D, UnitType.Inch)));
            this.table2.Body.Rows.Add(new TableBodyRow(new Unit(0.2979165315628052D, UnitType.Inch)));
            this.table2.Body.SetCellContent(0, 0, this.textBox16);
            this.table2.Body.SetCellContent(0, 1, this.textBox17);
            this.table2.Body.SetCellContent(0, 2, this.textBox18);
            this.table2.Body.SetCellContent(1, 0, this.textBox15);
            this.table2.Body.SetCellContent(1, 1, this.textBox19);
            this.table2.Body.SetCellContent(1, 2, this.textBox20);
            tableGroup8.ReportItem = this.textBox13;
            tableGroup10.Name = "Group1";
            tableGroup9.ChildGroups.Add(tableGroup10);
            tableGroup9.ChildGroups.Add(tableGroup11);
            tableGroup9.ReportItem = this.textBox14;
            this.table2.ColumnGroups.Add(tableGroup8);
            this.table2.ColumnGroups.Add(tableGroup9);
            this.table2.DataSource = this.objectDataSource1;
            this.table2.Items.AddRange(new ReportItemBase[] {
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox15,
            this.textBox19,
            this.textBox20,
            this.textBox13,
            this.textBox14});
            this.table2.Location = new PointU(new Unit(0.19999997317790985D, UnitType.Inch), new Unit(0.19999980926513672D, UnitType.Inch));
            this.table2.Name = "table2";
            tableGroup13.Name = "Group2";
            tableGroup14.Name = "Group3";
            tableGroup12.ChildGroups.Add(tableGroup13);
            tableGroup12.ChildGroups.Add(tableGroup14);
            tableGroup12.Groupings.AddRange(new Telerik.Reporting.Data.Grouping[] {
            new Telerik.Reporting.Data.Grouping("")});
            tableGroup12.Name = "DetailGroup";
            this.table2.RowGroups.Add(tableGroup12);
            this.table2.Size = new SizeU(new Unit(9.152084350585938D, UnitType.Inch), new Unit(1.027083396911621D, UnitType.Inch));
            // 
            // textBox16
            // 
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.5312504172325134D, UnitType.Inch));
            // 
            // textBox17
            // 
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.5312504172325134D, UnitType.Inch));
            this.textBox17.Style.Font.Bold = true;
            this.textBox17.Style.TextAlign = HorizontalAlign.Center;
            this.textBox17.Value = "= Fields.AssuredHRName";
            // 
            // textBox18
            // 
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.5312504172325134D, UnitType.Inch));
            this.textBox18.Style.Font.Bold = true;
            this.textBox18.Style.TextAlign = HorizontalAlign.Center;
            this.textBox18.Value = "= Fields.AssuredBossName";
            // 
            // textBox15
            // 
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.29791656136512756D, UnitType.Inch));
            this.textBox15.StyleName = "";
            // 
            // textBox19
            // 
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.29791656136512756D, UnitType.Inch));
            this.textBox19.Style.TextAlign = HorizontalAlign.Center;
            this.textBox19.StyleName = "";
            this.textBox19.Value = "የሰው ሃብት ባለሙያ";
            // 
            // textBox20
            // 
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new SizeU(new Unit(3.0506949424743652D, UnitType.Inch), new Unit(0.29791656136512756D, UnitType.Inch));
            this.textBox20.Style.TextAlign = HorizontalAlign.Center;
            this.textBox20.StyleName = "";
            this.textBox20.Value = "አስተዳደር ሃላፊ";
            // 
            // GenerateRepresentationtLetterDesigner
            // 
            this.Items.AddRange(new ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.pageFooterSection1,
            this.reportHeaderSection1,
            this.reportFooterSection1});
            this.PageSettings.Landscape = false;
            this.PageSettings.Margins.Bottom = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Left = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Right = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Top = new Unit(1D, UnitType.Inch);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            reportParameter1.Name = "employeeId";
            reportParameter1.Text = "employeeId";
            reportParameter1.Type = ReportParameterType.Integer;
            reportParameter2.Name = "employeeName";
            reportParameter3.Name = "reportDate";
            this.ReportParameters.Add(reportParameter1);
            this.ReportParameters.Add(reportParameter2);
            this.ReportParameters.Add(reportParameter3);
            this.Style.BackgroundColor = System.Drawing.Color.White;
            this.Style.BorderColor.Default = System.Drawing.Color.Blue;
            this.Style.BorderStyle.Default = BorderType.Solid;
            this.Width = new Unit(9.600000381469727D, UnitType.Inch);
            this.Name = "GenerateRepresentationtLetterDesigner";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
