// Stand-in for Telerik Reporting's report object model (Telerik.Reporting: Report, sections, items, parameters)
// (commercial library, not available). Written from how the site's report definitions and pages use it.
using System.Collections.Generic;
using System.ComponentModel;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>Common base of the report, its sections and its items.</summary>
    public abstract class ReportItemBase
    {
        public string Name { get; set; }
        public Style Style { get; } = new Style();

        /// <summary>Child items (sections of a report, items of a section or table).</summary>
        public ReportItemCollection Items { get; } = new ReportItemCollection();
    }

    public class ReportItemCollection : List<ReportItemBase>
    {
    }

    /// <summary>An item placed in a section or a table cell.</summary>
    public abstract class ReportItem : ReportItemBase
    {
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public string StyleName { get; set; }
    }

    /// <summary>A report definition. Subclasses build their sections and parameters in their constructor.</summary>
    public class Report : ReportItemBase, ISupportInitialize
    {
        public PageSettings PageSettings { get; } = new PageSettings();
        public ReportParameterCollection ReportParameters { get; } = new ReportParameterCollection();
        public Unit Width { get; set; }

        /// <summary>The report's rows: a DataTable, a DataSet, an ObjectDataSource or an IEnumerable.</summary>
        public object DataSource { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class PageSettings
    {
        public bool Landscape { get; set; }
        public PageMargins Margins { get; } = new PageMargins();
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
    }

    public class PageMargins
    {
        public Unit Top { get; set; }
        public Unit Bottom { get; set; }
        public Unit Left { get; set; }
        public Unit Right { get; set; }
    }

    public abstract class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
    }

    public class ReportHeaderSection : ReportSectionBase
    {
    }

    public class PageHeaderSection : ReportSectionBase
    {
    }

    public class DetailSection : ReportSectionBase
    {
    }

    public class PageFooterSection : ReportSectionBase
    {
    }

    public class ReportFooterSection : ReportSectionBase
    {
    }

    /// <summary>Text; a Value starting with "=" is an expression (see the viewer).</summary>
    public class TextBox : ReportItem
    {
        public string Value { get; set; }
    }

    /// <summary>A picture; Value is an Image, a byte[] or an expression giving one of them.</summary>
    public class PictureBox : ReportItem
    {
        public string MimeType { get; set; }
        public object Value { get; set; }
    }

    public enum ReportParameterType
    {
        String,
        Integer
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public ReportParameterType Type { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameterCollection : List<ReportParameter>
    {
        /// <summary>The parameter with exactly this name (case-sensitive), or null when the report has none.</summary>
        public ReportParameter this[string name]
        {
            get { return Find(p => p.Name == name); }
        }
    }
}
