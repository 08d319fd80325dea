using System.ComponentModel;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The baptism certificate of one child. Its fields are KirstinaCetificate's: objectDataSource1 calls
    /// KirstinaCetificate.GetKirstinaCetificate with the kirstinaId report parameter; EletKirstinaInformation gives
    /// the row as a DataTable (report.DataSource) with the same column names instead.
    /// </summary>
    public class KirstinaCertificateDesigner : Telerik.Reporting.Report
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
        private TextBox textBox14;
        private PictureBox pictureBox1;

        public KirstinaCertificateDesigner()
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
            this.textBox14 = new TextBox();
            this.pictureBox1 = new PictureBox();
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
            this.textBox1.Value = "የክርስትና የምስክር ወረቀት";
            // 
            // detail
            // 
            this.detail.Height = new Unit(5.6D, UnitType.Inch);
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
            this.textBox12,
            this.pictureBox1});
            this.detail.Name = "detail";
            // 
            // textBox2
            // 
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox2.Value = "=\"የሕፃኑ/ኗ ስም፦ \" + Fields.Baby_Full_Name";
            // 
            // textBox3
            // 
            this.textBox3.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox3.Value = "=\"የክርስትና ስም፦ \" + Fields.Baby_Kirstna_Sim";
            // 
            // textBox4
            // 
            this.textBox4.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.8D, UnitType.Inch));
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox4.Value = "=\"ጾታ፦ \" + Fields.Baby_Gender";
            // 
            // textBox5
            // 
            this.textBox5.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox5.Value = "=\"የአባት ስም፦ \" + Fields.Father_Full_Name";
            // 
            // textBox6
            // 
            this.textBox6.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(1.6D, UnitType.Inch));
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox6.Value = "=\"የእናት ስም፦ \" + Fields.Mother_Full_Name";
            // 
            // textBox7
            // 
            this.textBox7.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.0D, UnitType.Inch));
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox7.Value = "=\"የትውልድ ቀን፦ \" + Fields.Baby_Birth_Date";
            // 
            // textBox8
            // 
            this.textBox8.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.4D, UnitType.Inch));
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox8.Value = "=\"የክርስትና ቀን፦ \" + Fields.Baby_Kirstna_Date";
            // 
            // textBox9
            // 
            this.textBox9.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(2.8D, UnitType.Inch));
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox9.Value = "=\"የክርስትና አባት/እናት፦ \" + Fields.Kirstna_Abat_Sim";
            // 
            // textBox10
            // 
            this.textBox10.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(3.2D, UnitType.Inch));
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox10.Value = "=\"ያጠመቁት ካህን፦ \" + Fields.Kirstna_Yanesut_Kahin_Sim";
            // 
            // textBox11
            // 
            this.textBox11.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(3.6D, UnitType.Inch));
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox11.Value = "=\"የተመዘገበበት ቀን፦ \" + Fields.Registration_Date";
            // 
            // textBox12
            // 
            this.textBox12.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(4.0D, UnitType.Inch));
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox12.Value = "=\"መዝጋቢ፦ \" + Fields.HR_NAme";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new PointU(new Unit(0.0D, UnitType.Inch), new Unit(4.4D, UnitType.Inch));
            this.pictureBox1.MimeType = "image/jpeg";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new SizeU(new Unit(1.2D, UnitType.Inch), new Unit(1.2D, UnitType.Inch));
            this.pictureBox1.Value = "= Fields.photo";
            // 
            // reportFooterSection1
            // 
            this.reportFooterSection1.Height = new Unit(0.8D, UnitType.Inch);
            this.reportFooterSection1.Items.AddRange(new ReportItemBase[] {
            this.textBox13,
            this.textBox14});
            this.reportFooterSection1.Name = "reportFooterSection1";
            // 
            // textBox13
            // 
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new SizeU(new Unit(3D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox13.Style.Font.Bold = true;
            this.textBox13.Value = "= Fields.Boss_Name";
            // 
            // textBox14
            // 
            this.textBox14.Location = new PointU(new Unit(0D, UnitType.Inch), new Unit(0.4D, UnitType.Inch));
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new SizeU(new Unit(6.5D, UnitType.Inch), new Unit(0.3D, UnitType.Inch));
            this.textBox14.Value = "አስተዳደር ሃላፊ";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataMember = "GetKirstinaCetificate";
            this.objectDataSource1.DataSource = typeof(ZENNORIA.ReportCode.Certificates_and_Letters.KirstinaCetificate);
            this.objectDataSource1.Name = "objectDataSource1";
            this.objectDataSource1.Parameters.AddRange(new ObjectDataSourceParameter[] {
            new ObjectDataSourceParameter("kirstinaId", typeof(int), "=Parameters.kirstinaId.Value")});
            // 
            // KirstinaCertificateDesigner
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
            reportParameter1.Name = "kirstinaId";
            reportParameter1.Text = "kirstinaId";
            reportParameter1.Type = ReportParameterType.Integer;
            this.ReportParameters.Add(reportParameter1);
            this.Width = new Unit(6.5D, UnitType.Inch);
            this.Name = "KirstinaCertificateDesigner";
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
