// Stand-in for Telerik Reporting's table item (Telerik.Reporting.Table and its body, columns, rows, groups)
// (commercial library, not available). Written from how the site's report definitions use it.
using System.Collections.Generic;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>A grid of cells whose body repeats once per row of its DataSource (or of the report's).</summary>
    public class Table : ReportItem
    {
        public TableBody Body { get; } = new TableBody();
        public List<TableGroup> ColumnGroups { get; } = new List<TableGroup>();
        public List<TableGroup> RowGroups { get; } = new List<TableGroup>();
        public object DataSource { get; set; }
    }

    public class TableBody
    {
        private readonly Dictionary<long, BodyCell> cells = new Dictionary<long, BodyCell>();

        public List<TableBodyColumn> Columns { get; } = new List<TableBodyColumn>();
        public List<TableBodyRow> Rows { get; } = new List<TableBodyRow>();

        public void SetCellContent(int rowIndex, int columnIndex, ReportItem item)
        {
            SetCellContent(rowIndex, columnIndex, item, 1, 1);
        }

        public void SetCellContent(int rowIndex, int columnIndex, ReportItem item, int rowSpan, int columnSpan)
        {
            cells[Key(rowIndex, columnIndex)] = new BodyCell(item, rowSpan, columnSpan);
        }

        internal BodyCell GetCell(int rowIndex, int columnIndex)
        {
            BodyCell cell;
            return cells.TryGetValue(Key(rowIndex, columnIndex), out cell) ? cell : null;
        }

        private static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }
    }

    internal class BodyCell
    {
        public BodyCell(ReportItem item, int rowSpan, int columnSpan)
        {
            Item = item;
            RowSpan = rowSpan < 1 ? 1 : rowSpan;
            ColumnSpan = columnSpan < 1 ? 1 : columnSpan;
        }

        public ReportItem Item { get; }
        public int RowSpan { get; }
        public int ColumnSpan { get; }
    }

    public class TableBodyColumn
    {
        public TableBodyColumn(Unit width)
        {
            Width = width;
        }

        public Unit Width { get; set; }
    }

    public class TableBodyRow
    {
        public TableBodyRow(Unit height)
        {
            Height = height;
        }

        public Unit Height { get; set; }
    }

    /// <summary>A row or column group; a column group's ReportItem is shown as a header cell.</summary>
    public class TableGroup
    {
        public string Name { get; set; }
        public List<TableGroup> ChildGroups { get; } = new List<TableGroup>();
        public List<Data.Grouping> Groupings { get; } = new List<Data.Grouping>();
        public ReportItem ReportItem { get; set; }
    }
}
