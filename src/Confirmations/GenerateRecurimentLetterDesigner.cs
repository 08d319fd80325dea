/*
 * Builds the recruitment letter item by item in InitializeComponent, with the same section
 * heights, 0.4-inch line pitch, greeting and footer roles line that LetterDesigner derives from
 * arrays.
 */
using System.ComponentModel;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Confirmations
{
    /// <summary>
    /// The recruitment letter of one employee; its row comes from objectDataSource1, which calls
    /// EmployeeRecuitmentLetter.GetEmployeeRecuitmentLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateRecurimentLetterDesigner : Telerik.Reporting.Report
    {
        private PageHeaderSection pageHeaderSection1;
        private DetailSection detail;
        private ReportFooterSection reportFooterSection1;
        private ObjectDataSource objectDataSource1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;

        public GenerateRecurimentLetterDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only employeeId gets the Integer type and is passed to the data method; reportDate
        /// receives just a name and is read only by the header's date expression.
        /// </summary>
        private void InitializeComponent()
        {
            ReportParameter reportParameter1 = new ReportParameter();
            ReportParameter reportParameter2 = new ReportParameter();
            this.pageHeaderSection1 = new PageHeaderSection();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.detail = new DetailSection();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.reportFooterSection1 = new ReportFooterSection();
            this.textBox7 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.objectDataSource1 = new ObjectDataSource();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = new Unit(1D, UnitType.Inch);
            this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox1,
            this.textBox2});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox1.Style.Font.Bold = true;
            this.textBox1.Style.TextAlign = HorizontalAlign.Center;
            this.textBox1.Value = "የቅጥር ደብዳቤ";
            // 
            // textBox2
            // 
            this.textBox2.Location = new PointU(new Unit(4.5D, UnitType.Inch), new Unit(0.5D, UnitType.Inch));
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(new Unit(2D, UnitType.Inch), new Unit(0.2D, UnitType.Inch));
            this.textBox2.Value = "=\"ቀን \" + Parameters.reportDate.Value";
            // 
            // detail
            // 
            this.detail.Height = new Unit(1.5D, UnitType.Inch);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6});
            this.detail.Name = "detail";
            // 
            // textBox3
            // 
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox3.Value = "=\"ለ \" + Fields.EmployeeName";
            // 
            // textBox4
            // 
            this.textBox4.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox4.Value = "=\"ከ \" + Fields.RecurimentDate + \" ጀምሮ በ \" + Fields.Department + \" የሥራ ዘርፍ መቀጠርዎን እናሳውቃለን።\"";
            // 
            // textBox5
            // 
            this.textBox5.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.8D, UnitType.Inch));
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox5.Value = "=\"ወርሃዊ ደመወዝ፦ \" + Fields.Salary + \" ብር\"";
            // 
            // textBox6
            // 
            this.textBox6.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox6.Style.TextAlign = HorizontalAlign.Center;
            this.textBox6.Value = "ከመንፈሳዊ ሰላምታ ጋር!";
            // 
            // reportFooterSection1
            // 
            this.reportFooterSection1.Height = new Unit(0.8D, UnitType.Inch);
            this.reportFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox7,
            this.textBox8,
            this.textBox9});
            this.reportFooterSection1.Name = "reportFooterSection1";
            // 
            // textBox7
            // 
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new SizeU(new Unit(3D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox7.Style.Font.Bold = true;
            this.textBox7.Value = "= Fields.HRName";
            // 
            // textBox8
            // 
            this.textBox8.Location = new PointU(new Unit(3.5D, UnitType.Inch), new Unit(0D, UnitType.Inch));
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new SizeU(new Unit(3D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox8.Style.Font.Bold = true;
            this.textBox8.Value = "= Fields.BossName";
            // 
            // textBox9
            // 
            this.textBox9.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox9.Value = "የሰው ሃብት ባለሙያ                    አስተዳደር ሃላፊ";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataMember = "GetEmployeeRecuitmentLetter";
            this.objectDataSource1.DataSource = typeof(ZENNORIA.ReportCode.Certificates_and_Letters.EmployeeRecuitmentLetter);
            this.objectDataSource1.Name = "objectDataSource1";
            this.objectDataSource1.Parameters.AddRange(new ObjectDataSourceParameter[] {
            new ObjectDataSourceParameter("employeeId", typeof(int), "=Parameters.employeeId.Value")});
            // 
            // GenerateRecurimentLetterDesigner
            // 
            this.DataSource = this.objectDataSource1;
            this.Items.AddRange(new ReportItemBase[] {
            this.pageHeaderSection1,
            this.detail,
            this.reportFooterSection1});
            this.PageSettings.Margins.Bottom = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Left = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Right = new Unit(1D, UnitType.Inch);
            this.PageSettings.Margins.Top = new Unit(1D, UnitType.Inch);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            reportParameter1.Name = "employeeId";
            reportParameter1.Text = "employeeId";
            reportParameter1.Type = ReportParameterType.Integer;
            reportParameter2.Name = "reportDate";
            this.ReportParameters.Add(reportParameter1);
            this.ReportParameters.Add(reportParameter2);
            this.Width = new Unit(6.5D, UnitType.Inch);
            this.Name = "GenerateRecurimentLetterDesigner";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
