// Stand-in for the third-party grid control that src/ uses, written from its callers there: the
// layout, its bands and columns, and the settings that src/ names. What only sets looks is kept as
// set; sorting and grouping take effect when the grid creates its rows.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        False
    }

    public enum UIElementBorderStyle
    {
        None
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum GroupByBoxStyle
    {
        Compact
    }

    public enum ViewStyleBand
    {
        OutlookGroupBy
    }

    public enum AllowColSizing
    {
        Synchronized
    }

    public enum Activation
    {
        ActivateOnly
    }

    public class GroupByBox
    {
        private GroupByBoxStyle style;
        public GroupByBoxStyle Style
        {
            get { return style; }
            set { style = value; }
        }
    }

    public class UltraGridOverride
    {
        private AllowColSizing allowColSizing;
        public AllowColSizing AllowColSizing
        {
            get { return allowColSizing; }
            set { allowColSizing = value; }
        }

        private Infragistics.Win.DefaultableBoolean rowSelectors;
        public Infragistics.Win.DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set { rowSelectors = value; }
        }

        private Infragistics.Win.UIElementBorderStyle borderStyleCell;
        public Infragistics.Win.UIElementBorderStyle BorderStyleCell
        {
            get { return borderStyleCell; }
            set { borderStyleCell = value; }
        }

        private Infragistics.Win.UIElementBorderStyle borderStyleRow;
        public Infragistics.Win.UIElementBorderStyle BorderStyleRow
        {
            get { return borderStyleRow; }
            set { borderStyleRow = value; }
        }
    }

    public class UltraGridLayout
    {
        private GroupByBox groupByBox = new GroupByBox();
        public GroupByBox GroupByBox
        {
            get { return groupByBox; }
        }

        private ViewStyleBand viewStyleBand;
        public ViewStyleBand ViewStyleBand
        {
            get { return viewStyleBand; }
            set { viewStyleBand = value; }
        }

        private UltraGridOverride @override = new UltraGridOverride();
        public UltraGridOverride Override
        {
            get { return @override; }
        }

        private UltraGridBandCollection bands = new UltraGridBandCollection();
        public UltraGridBandCollection Bands
        {
            get { return bands; }
        }
    }

    /// <summary>
    /// Bands in index order, found by index or by key.
    /// </summary>
    public class UltraGridBandCollection : KeyedCollection<string, UltraGridBand>
    {
        protected override string GetKeyForItem(UltraGridBand band)
        {
            return band.Key;
        }
    }

    /// <summary>
    /// The rows of one table: band 0's table, or a child relation's child table.
    /// </summary>
    public class UltraGridBand
    {
        private string key;
        public string Key
        {
            get { return key; }
        }

        private int index;
        public int Index
        {
            get { return index; }
        }

        private bool colHeadersVisible = true;
        public bool ColHeadersVisible
        {
            get { return colHeadersVisible; }
            set { colHeadersVisible = value; }
        }

        private ReadOnlyCollection<UltraGridColumn> columns;
        public ReadOnlyCollection<UltraGridColumn> Columns
        {
            get { return columns; }
        }

        private UltraGridOverride @override = new UltraGridOverride();
        public UltraGridOverride Override
        {
            get { return @override; }
        }

        private SortedColumnCollection sortedColumns;
        public SortedColumnCollection SortedColumns
        {
            get { return sortedColumns; }
        }

        private DataRelation relation;
        /// <summary>
        /// The relation from the parent band's table; null for band 0.
        /// </summary>
        internal DataRelation Relation
        {
            get { return relation; }
        }

        private List<UltraGridBand> childBands = new List<UltraGridBand>();
        internal List<UltraGridBand> ChildBands
        {
            get { return childBands; }
        }

        private DataTable table;

        internal UltraGridBand(string key, int index, DataTable table, DataRelation relation)
        {
            this.key = key;
            this.table = table;
            this.index = index;
            this.relation = relation;
            columns = table.Columns.Cast<DataColumn>()
                .Select(column => new UltraGridColumn(column.ColumnName, column.Ordinal)).ToList().AsReadOnly();
            sortedColumns = new SortedColumnCollection(this);
        }

        /// <summary>
        /// A view of the table's current rows, sorted on the SortedColumns.
        /// </summary>
        internal DataView CreateView()
        {
            return new DataView(table, null, sortedColumns.Sort, DataViewRowState.CurrentRows);
        }
    }

    public class UltraGridColumn
    {
        private string key;
        internal string Key
        {
            get { return key; }
        }

        private int index;
        internal int Index
        {
            get { return index; }
        }

        private bool hidden;
        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; }
        }

        private int width;
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private Activation cellActivation;
        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; }
        }

        internal UltraGridColumn(string key, int index)
        {
            this.key = key;
            this.index = index;
        }
    }

    /// <summary>
    /// The columns a band's rows are sorted on, in the order added, and those they are grouped by.
    /// </summary>
    public class SortedColumnCollection
    {
        private UltraGridBand band;
        private List<string> sortKeys = new List<string>();

        private List<UltraGridColumn> groupByColumns = new List<UltraGridColumn>();
        internal List<UltraGridColumn> GroupByColumns
        {
            get { return groupByColumns; }
        }

        /// <summary>
        /// The sort expression for a DataView of the band's table.
        /// </summary>
        internal string Sort
        {
            get { return string.Join(", ", sortKeys); }
        }

        internal SortedColumnCollection(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// Throws InvalidOperationException when the band has no column of that key.
        /// </summary>
        public void Add(string key, bool descending, bool groupBy)
        {
            UltraGridColumn column = band.Columns.First(c => c.Key == key);
            sortKeys.Add(string.Format("[{0}] {1}", key, descending ? "DESC" : "ASC"));
            if (groupBy)
                groupByColumns.Add(column);
        }
    }
}
