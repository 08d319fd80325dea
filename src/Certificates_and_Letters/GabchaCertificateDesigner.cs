using System.ComponentModel;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The marriage certificate of one couple. Its fields are GebchaCertificate's: objectDataSource1 calls
    /// GebchaCertificate.GetGebchaCertificate with the gabchaId report parameter; GabchaRegistration gives the row as
    /// a DataTable (report.DataSource) with the same column names instead.
    /// </summary>
    public class GabchaCertificateDesigner : Telerik.Reporting.Report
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
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;

        public GabchaCertificateDesigner()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ReportParameter reportParameter1 = new ReportParameter();
            this.pageHeaderSection1 = new PageHeaderSection();
            this.detail = new DetailSection();
            this.reportFooterSection1 = new ReportFooterSection();
            this.objectDataSource1 = new ObjectDataSource();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox13 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeaderSection1
            // 
            this.pageHeaderSection1.Height = new Unit(0.5D, UnitType.Inch);
            this.pageHeaderSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox1});
            this.pageHeaderSection1.Name = "pageHeaderSection1";
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox1.Style.Font.Bold = true;
            this.textBox1.Style.TextAlign = HorizontalAlign.Center;
            this.textBox1.Value = "የጋብቻ የምስክር ወረቀት";
            // 
            // detail
            // 
            this.detail.Height = new Unit(5.2D, UnitType.Inch);
            this.detail.Items.AddRange(new ReportItemBase[] {
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.pictureBox1,
            this.pictureBox2});
            this.detail.Name = "detail";
            // 
            // textBox2
            // 
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox2.Value = "=\"ሙሽራው፦ \" + Fields.MushirawFullName";
            // 
            // textBox3
            // 
            this.textBox3.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox3.Value = "=\"ዜግነት፦ \" + Fields.MushirawNationality";
            // 
            // textBox4
            // 
            this.textBox4.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.8D, UnitType.Inch));
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox4.Value = "=\"ሙሽሪት፦ \" + Fields.MushiritFullName";
            // 
            // textBox5
            // 
            this.textBox5.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox5.Value = "=\"ዜግነት፦ \" + Fields.MushiritNationality";
            // 
            // textBox6
            // 
            this.textBox6.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(1.6D, UnitType.Inch));
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox6.Value = "=\"የጋብቻ ቀን፦ \" + Fields.GabchaDate";
            // 
            // textBox7
            // 
            this.textBox7.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.0D, UnitType.Inch));
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox7.Value = "=\"ቤተ ክርስቲያን፦ \" + Fields.ChurchName";
            // 
            // textBox8
            // 
            this.textBox8.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.4D, UnitType.Inch));
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox8.Value = "=\"ያጋቡት ካህን፦ \" + Fields.PristName";
            // 
            // textBox9
            // 
            this.textBox9.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.8D, UnitType.Inch));
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox9.Value = "=\"የሙሽራው ምስክሮች፦ \" + Fields.NameMushrawWitness1";
            // 
            // textBox10
            // 
            this.textBox10.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(3.2D, UnitType.Inch));
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox10.Value = "= Fields.NameMushrawWitness2";
            // 
            // textBox11
            // 
            this.textBox11.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(3.6D, UnitType.Inch));
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox11.Value = "=\"የሙሽሪት ምስክር፦ \" + Fields.NameMushritWitness1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new PointU(new Unit(0.0D, UnitType.Inch), new Unit(4.0D, UnitType.Inch));
            this.pictureBox1.MimeType = "image/jpeg";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new SizeU(new Unit(1.2D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.pictureBox1.Value = "= Fields.BridGroomPhoto";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new PointU(new Unit(1.5D, UnitType.Inch), new Unit(4.0D, UnitType.Inch));
            this.pictureBox2.MimeType = "image/jpeg";
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new SizeU(new Unit(1.2D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.pictureBox2.Value = "= Fields.BridPhoto";
            // 
            // reportFooterSection1
            // 
            this.reportFooterSection1.Height = new Unit(0.8D, UnitType.Inch);
            this.reportFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox12,
            this.textBox13});
            this.reportFooterSection1.Name = "reportFooterSection1";
            // 
            // textBox12
            // 
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new SizeU(new Unit(3D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox12.Style.Font.Bold = true;
            this.textBox12.Value = "= Fields.PristName";
            // 
            // textBox13
            // 
            this.textBox13.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox13.Value = "ያጋቡት ካህን";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataMember = "GetGebchaCertificate";
            this.objectDataSource1.DataSource = typeof(ZENNORIA.ReportCode.Certificates_and_Letters.GebchaCertificate);
            this.objectDataSource1.Name = "objectDataSource1";
            this.objectDataSource1.Parameters.AddRange(new ObjectDataSourceParameter[] {
            new ObjectDataSourceParameter("gabchaId", typeof(int), "=Parameters.gabchaId.Value")});
            // 
            // GabchaCertificateDesigner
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
            reportParameter1.Name = "gabchaId";
            reportParameter1.Text = "gabchaId";
            reportParameter1.Type = ReportParameterType.Integer;
            this.ReportParameters.Add(reportParameter1);
            this.Width = new Unit(6.5D, UnitType.Inch);
            this.Name = "GabchaCertificateDesigner";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
