// Stand-in for Telerik's RadGrid (commercial library, not available): a plain <table> bound to a DataTable, whose rows (values kept in ViewState) are rebuilt on postback so controls in template columns raise their events.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer
    {
        private static readonly object NeedDataSourceKey = new object();
        private readonly GridTableView _masterTableView;
        private readonly List<GridDataItem> _items = new List<GridDataItem>();
        private object[] _data;   // { string[] data column names, object[] rows of object[] values }

        public RadGrid() : base(HtmlTextWriterTag.Table)
        {
            _masterTableView = new GridTableView(this);
            AutoGenerateColumns = true;
        }

        /// <summary>A DataTable, or null for no rows.</summary>
        public object DataSource { get; set; }

        /// <summary>Adds a column per data column after the declared ones (always so when none is declared).</summary>
        public bool AutoGenerateColumns { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get { return _masterTableView; } }

        public event GridNeedDataSourceEventHandler NeedDataSource
        {
            add { Events.AddHandler(NeedDataSourceKey, value); }
            remove { Events.RemoveHandler(NeedDataSourceKey, value); }
        }

        internal IList<GridDataItem> Items
        {
            get { EnsureChildControls(); return _items.ToArray(); }
        }

        /// <summary>Copies the DataSource's values (byte[] as base64) and builds the rows from them.</summary>
        public override void DataBind()
        {
            // NeedDataSource is raised only here, when DataBind is called with no DataSource;
            // Telerik's RadGrid raises it on its own whenever it needs data, such as on first load
            // or on Rebind, without a DataBind call.
            if (DataSource == null)
            {
                var handler = (GridNeedDataSourceEventHandler)Events[NeedDataSourceKey];
                if (handler != null) handler(this, new GridNeedDataSourceEventArgs());
            }
            var table = DataSource as DataTable;
            // Telerik's RadGrid also binds lists, arrays and DataSets; this stub takes only a
            // DataTable or null and throws for anything else.
            if (table == null && DataSource != null)
                throw new NotSupportedException("RadGrid stand-in: DataSource must be a DataTable or null.");
            var names = new string[table == null ? 0 : table.Columns.Count];
            var rows = new object[table == null ? 0 : table.Rows.Count];
            for (int c = 0; c < names.Length; c++) names[c] = table.Columns[c].ColumnName;
            for (int r = 0; r < rows.Length; r++)
            {
                var values = new object[names.Length];
                for (int c = 0; c < names.Length; c++)
                {
                    object value = table.Rows[r][c];
                    var bytes = value as byte[];
                    values[c] = bytes != null ? (object)new Pair(Convert.ToBase64String(bytes), null) : Convert.ToString(value);
                }
                rows[r] = values;
            }
            _data = new object[] { names, rows };
            BuildRows();
            ChildControlsCreated = true;
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), _data);
        }

        protected override void LoadViewState(object savedState)
        {
            var state = (Pair)savedState;
            base.LoadViewState(state.First);
            _data = (object[])state.Second;
            if (ChildControlsCreated) BuildRows();
        }

        protected override void CreateChildControls()
        {
            BuildRows();
        }

        private List<GridColumn> Columns()
        {
            var columns = new List<GridColumn>(_masterTableView.Columns);
            if (_data != null && (AutoGenerateColumns || columns.Count == 0))
                foreach (string name in (string[])_data[0])
                    columns.Add(new GridBoundColumn { DataField = name, HeaderText = name });
            return columns;
        }

        private void BuildRows()
        {
            Controls.Clear();
            _items.Clear();
            if (_data == null) return;
            var names = new List<string>((string[])_data[0]);
            var rows = (object[])_data[1];
            List<GridColumn> columns = Columns();
            for (int r = 0; r < rows.Length; r++)
            {
                var values = (object[])rows[r];
                var item = new GridDataItem(r) { ID = "r" + r };
                foreach (GridColumn column in columns)
                {
                    TableCell cell;
                    var template = column as GridTemplateColumn;
                    if (template != null)
                    {
                        cell = new TableCell();
                        if (template.ItemTemplate != null) template.ItemTemplate.InstantiateIn(cell);
                    }
                    else
                    {
                        string field = ((GridBoundColumn)column).DataField;
                        int c = names.FindIndex(n => string.Equals(n, field, StringComparison.OrdinalIgnoreCase));
                        if (c < 0) throw new InvalidOperationException("RadGrid " + ID + ": the data has no column '" + field + "'.");
                        // Here a byte[] value becomes an inline JPEG image even in a plain bound
                        // column; Telerik's GridBoundColumn does not render binary data as an
                        // image and leaves that to GridBinaryImageColumn.
                        var image = values[c] as Pair;
                        if (image != null)
                        {
                            cell = new TableCell();
                            cell.Controls.Add(new LiteralControl("<img src=\"data:image/jpeg;base64," + image.First + "\" alt=\"\" />"));
                        }
                        else cell = new GridTextCell { Text = (string)values[c] };
                    }
                    item.Cells.Add(cell);
                    item.AddCell(column.Key, cell);
                }
                _items.Add(item);
                Controls.Add(item);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (GridColumn column in Columns())
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(column.HeaderText ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            base.RenderContents(writer);
        }

        /// <summary>A cell whose Text is the raw value and is written HTML-encoded.</summary>
        private sealed class GridTextCell : TableCell
        {
            protected override void RenderContents(HtmlTextWriter writer)
            {
                writer.WriteEncodedText(Text);
            }
        }
    }

    [ParseChildren(true)]
    public class GridTableView
    {
        private readonly RadGrid _owner;
        private readonly GridColumnCollection _columns = new GridColumnCollection();

        internal GridTableView(RadGrid owner) { _owner = owner; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get { return _columns; } }

        /// <summary>The rows of the last binding (restored from ViewState on postback).</summary>
        public IList<GridDataItem> Items { get { return _owner.Items; } }
    }

    public abstract class GridColumn
    {
        public string UniqueName { get; set; }
        public string HeaderText { get; set; }

        internal virtual string Key { get { return UniqueName ?? ""; } }
    }

    public class GridBoundColumn : GridColumn
    {
        public string DataField { get; set; }

        internal override string Key { get { return string.IsNullOrEmpty(UniqueName) ? DataField : UniqueName; } }
    }

    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridDataItem))]
        public ITemplate ItemTemplate { get; set; }
    }

    public class GridColumnCollection : List<GridColumn> { }

    /// <summary>One row; the naming container of the controls its template cells hold.</summary>
    public class GridDataItem : TableRow, INamingContainer
    {
        private readonly Dictionary<string, TableCell> _cells = new Dictionary<string, TableCell>(StringComparer.OrdinalIgnoreCase);

        internal GridDataItem(int rowIndex) { RowIndex = rowIndex; }

        /// <summary>The row's position among the grid's rows, from 0.</summary>
        public int RowIndex { get; private set; }

        /// <summary>The cell of the column with that UniqueName (a bound column's DataField when it has none).</summary>
        public TableCell this[string columnUniqueName]
        {
            get
            {
                TableCell cell;
                if (!_cells.TryGetValue(columnUniqueName, out cell))
                    throw new ArgumentException("RadGrid row has no column '" + columnUniqueName + "'.");
                return cell;
            }
        }

        /// <summary>Rows are never in edit mode here, so there is nothing to remove.</summary>
        public void RemoveChildEditItems() { }

        internal void AddCell(string key, TableCell cell)
        {
            if (!_cells.ContainsKey(key)) _cells.Add(key, cell);
        }
    }

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
}
