// Stand-in for the third-party grid control that src/ uses, written from its callers there: a
// TreeView that binds a DataSet or DataTable, raises InitializeLayout and InitializeRow, and shows
// the rows, with their group rows, as a hierarchy that builds its nodes on expand.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        private UltraGridLayout layout;
        public UltraGridLayout Layout
        {
            get { return layout; }
        }

        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            this.layout = layout;
        }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        private UltraGridRow row;
        public UltraGridRow Row
        {
            get { return row; }
        }

        public InitializeRowEventArgs(UltraGridRow row)
        {
            this.row = row;
        }
    }

    public class UltraGrid : TreeView, ISupportInitialize
    {
        /// <summary>
        /// Tags the one empty child node that a row node holds until it is first expanded.
        /// </summary>
        private static readonly object Placeholder = new object();

        private UltraGridLayout displayLayout = new UltraGridLayout();
        public UltraGridLayout DisplayLayout
        {
            get { return displayLayout; }
        }

        private object dataSource;
        /// <summary>
        /// A DataSet binds its first table, a DataTable itself.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public event InitializeLayoutEventHandler InitializeLayout;

        public event InitializeRowEventHandler InitializeRow;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Builds band 0 from the table and a band for each child relation, depth first, raises
        /// InitializeLayout, then creates every row, sorted as each band's SortedColumns say, and
        /// shows those of band 0.
        /// </summary>
        private void Bind()
        {
            DataSet dataSet = dataSource as DataSet;
            DataTable table = dataSet != null ? dataSet.Tables[0] : dataSource as DataTable;
            Nodes.Clear();
            displayLayout.Bands.Clear();
            if (table == null)
                return;

            UltraGridBand band = AddBand(table.TableName, table, null);
            if (InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(displayLayout));

            // The sorted rows of each child band, filed under their parent rows: the rows of the
            // child views that DataRowView.CreateChildView would give, found without a view a
            // parent row, since each such view reads its whole table.
            Dictionary<UltraGridBand, ILookup<DataRow, DataRowView>> rowsByParent = displayLayout.Bands.Skip(1).ToDictionary(childBand => childBand,
                childBand => childBand.CreateView().Cast<DataRowView>().ToLookup(rowView => rowView.Row.GetParentRow(childBand.Relation)));
            List<UltraGridRow> rows = CreateRows(band, band.CreateView().Cast<DataRowView>(), rowsByParent);
            BeginUpdate();
            AddNodes(Nodes, rows, 0);
            EndUpdate();
        }

        private UltraGridBand AddBand(string key, DataTable table, DataRelation relation)
        {
            UltraGridBand band = new UltraGridBand(key, displayLayout.Bands.Count, table, relation);
            displayLayout.Bands.Add(band);
            foreach (DataRelation childRelation in table.ChildRelations)
                band.ChildBands.Add(AddBand(childRelation.RelationName, childRelation.ChildTable, childRelation));
            return band;
        }

        /// <summary>
        /// Raises InitializeRow for each row before its children, one child band after another, are
        /// created.
        /// </summary>
        private List<UltraGridRow> CreateRows(UltraGridBand band, IEnumerable<DataRowView> rowViews,
            Dictionary<UltraGridBand, ILookup<DataRow, DataRowView>> rowsByParent)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (DataRowView rowView in rowViews)
            {
                UltraGridRow row = new UltraGridRow(band, rowView);
                if (InitializeRow != null)
                    InitializeRow(this, new InitializeRowEventArgs(row));
                foreach (UltraGridBand childBand in band.ChildBands)
                    row.ChildRows.Add(CreateRows(childBand, rowsByParent[childBand][rowView.Row], rowsByParent));
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Adds one band's rows, under a group row per value of each group-by column from level on.
        /// </summary>
        private void AddNodes(TreeNodeCollection nodes, List<UltraGridRow> rows, int level)
        {
            if (rows.Count == 0)
                return;
            List<UltraGridColumn> groupByColumns = rows[0].Band.SortedColumns.GroupByColumns;
            if (level < groupByColumns.Count)
            {
                UltraGridColumn column = groupByColumns[level];
                foreach (IGrouping<object, UltraGridRow> group in rows.GroupBy(row => row.Cells[column.Index].Value))
                {
                    List<UltraGridRow> groupRows = group.ToList();
                    TreeNode node = nodes.Add(string.Format("{0}: {1} ({2} items)", column.Key, group.Key, groupRows.Count));
                    AddNodes(node.Nodes, groupRows, level + 1);
                }
                return;
            }
            foreach (UltraGridRow row in rows)
            {
                TreeNode node = nodes.Add(row.Text);
                node.Tag = row;
                if (row.ChildRows.Any(childRows => childRows.Count > 0))
                    node.Nodes.Add(string.Empty).Tag = Placeholder;
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            UltraGridRow row = e.Node.Tag as UltraGridRow;
            if (row != null && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == Placeholder)
            {
                BeginUpdate();
                e.Node.Nodes.Clear();
                foreach (List<UltraGridRow> childRows in row.ChildRows)
                    AddNodes(e.Node.Nodes, childRows, 0);
                EndUpdate();
            }
            base.OnBeforeExpand(e);
        }
    }
}
