/*
 * Builds an in-memory DataSet of related tables with randomly sized children when the form loads,
 * and binds the whole set to an UltraGrid. Form1_Load creates the parent table and Table1, then
 * uses generateTable and generateEpsTable to hang child tables off Table1 and Table2 through
 * relations. It fills every child table with 1 to 99 rows per parent row before setting the grid's
 * DataSource. The grid's InitializeLayout handler hides the key columns and groups each child band
 * by its constant type column. Its InitializeRow handler writes a count of child rows into the
 * Table1 and Table2 summary cells.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;

namespace _135646
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();

            DataTable parentTable = ds.Tables.Add("parent");
            // AutoIncrement starts at 0 and steps by 1, so the ten parent rows get series_cde 0 to
            // 9.
            parentTable.Columns.Add("series_cde", typeof(int)).AutoIncrement = true;
            parentTable.Columns.Add("Column 1", typeof(string)).DefaultValue = "Column 1";
            parentTable.Columns.Add("Column 2", typeof(string)).DefaultValue = "Column 2";


            DataTable Table1 = ds.Tables.Add("Table1");
            Table1.Columns.Add("series_cde", typeof(int));
            Table1.Columns.Add("Summary Value", typeof(string));
            // Adding the relation makes series_cde unique in the parent and a foreign key in
            // Table1, so each Table1 row must copy an existing parent key. The relation is named
            // after its child table, so "Table1" is also the key the grid handlers look up.
            ds.Relations.Add("Table1", parentTable.Columns["series_cde"], Table1.Columns["series_cde"]);

            // Each call relates Table1.series_cde to a new table, which makes series_cde unique in
            // Table1: it may hold only one row per series.
            generateTable("License", ds.Tables["Table1"], "series_cde");
            generateTable("Summary", ds.Tables["Table1"], "series_cde");
            generateTable("Version", ds.Tables["Table1"], "series_cde");
            generateTable("Episode", ds.Tables["Table1"], "series_cde");


            DataTable Table2 = ds.Tables.Add("Table2");
            Table2.Columns.Add("series_cde", typeof(int));
            Table2.Columns.Add("episode_Cde", typeof(int));
            Table2.Columns.Add("Summary Value", typeof(string));


            // Because Episode's episode_Cde auto-increments across the whole table, each
            // (series_cde, episode_Cde) pair is unique, as the unique constraint this relation
            // adds requires.
            DataColumn[] parentColumns = new DataColumn[2] { ds.Tables["Episode"].Columns["series_cde"], ds.Tables["Episode"].Columns["episode_Cde"] };
            DataColumn[] childColumns = new DataColumn[2] { Table2.Columns["series_cde"], Table2.Columns["episode_Cde"] };

            ds.Relations.Add("Table2", parentColumns, childColumns);

            // Each call adds a table under Table2 that is keyed on the column pair. Table2 itself
            // gets its rows later, one per Episode row.
            generateEpsTable("EpsLicense", ds.Tables["Table2"], "episode_Cde");
            generateEpsTable("EpsSummary", ds.Tables["Table2"], "episode_Cde");
            generateEpsTable("EpsVersion", ds.Tables["Table2"], "episode_Cde");

            Random rnd = new Random();
            // Ten series are built. rnd.Next(1, 100) yields 1 to 99 because the upper bound is
            // exclusive, so a draw of 37 for License adds 37 License rows with that series_cde.
            for (int i = 0; i < 10; i++)
            {
                //Parent
                DataRow parentRow = parentTable.Rows.Add();
                // Rows.Add with one value fills only the first column, series_cde. Summary Value
                // stays null until InitializeRow sets it in the grid.
                DataRow Table1Row = Table1.Rows.Add(parentRow[0]);

                foreach (DataRelation relation in Table1.ChildRelations)
                {
                    // This pauses 2 ms per relation, so ten series with four relations each add at
                    // least 80 ms to loading.
                    System.Threading.Thread.Sleep(2);
                    DataTable childTable = relation.ChildTable;
                    int totalChildItems = rnd.Next(1, 100);

                    // Only series_cde is supplied. episode_Cde auto-increments, and Some Text
                    // takes its default.
                    for (int j = 0; j < totalChildItems; j++)
                        childTable.Rows.Add(Table1Row["series_cde"]);
                }
            }


            // Copies the first two columns of each Episode row, series_cde and episode_Cde, so
            // every Table2 row matches exactly one Episode row under the Table2 relation.
            for (int i = 0; i < ds.Tables["Episode"].Rows.Count; i++)
            {
                DataRow erow = ds.Tables["Episode"].Rows[i];
                Table2.Rows.Add(erow[0], erow[1]);
            }
            Table2.AcceptChanges();
            // Constraint checks are off while the Eps tables are filled. Setting
            // EnforceConstraints back to true checks every constraint and throws
            // ConstraintException if any row breaks one.
            ds.EnforceConstraints = false;

            // Each Table2 row gets 1 to 99 rows in every Eps table, and each child row carries
            // both key values so it matches its parent on the pair.
            for (int i = 0; i < Table2.Rows.Count; i++)
            {
                DataRow row = Table2.Rows[i];
                foreach (DataRelation relation in Table2.ChildRelations)
                {
                    System.Threading.Thread.Sleep(2);
                    DataTable childTable = relation.ChildTable;
                    int totalChildItems = rnd.Next(1, 100);

                    for (int j = 0; j < totalChildItems; j++)
                        childTable.Rows.Add(row["series_cde"], row["episode_Cde"]);
                }
            }
            ds.EnforceConstraints = true;


            // Binding the whole DataSet raises InitializeLayout, and then InitializeRow for each
            // row the grid creates.
            ultraGrid1.DataSource = ds;

        }

        /// <summary>
        /// Adds a table named tableName to the parent's DataSet and relates parentColumnId in the
        /// parent to the new table's series_cde, which makes that parent column unique. A name
        /// already in the DataSet makes Tables.Add throw DuplicateNameException.
        /// </summary>
        DataTable generateTable(string tableName, DataTable parentTable, string parentColumnId)
        {
            DataTable table = parentTable.DataSet.Tables.Add(tableName);
            // Define Data Columns
            table.Columns.Add("series_cde", typeof(int));
            // episode_Cde counts from 0 across the whole table, not per series. The Row Type
            // expression below is a quoted literal, so every row holds the table name, for example
            // "License".
            table.Columns.Add("episode_Cde", typeof(int)).AutoIncrement = true;
            //describe Table Type
            table.Columns.Add("Row Type", typeof(string)).Expression = string.Format("'{0}'", tableName);
            table.Columns.Add("Some Text", typeof(string)).DefaultValue = string.Format("Some test string for {0}", tableName);
            //Create relation to parent
            parentTable.DataSet.Relations.Add(parentTable.Columns[parentColumnId], table.Columns["series_cde"]);
            return table;
        }

        /// <summary>
        /// Like generateTable, but the link is on the (series_cde, episode_Cde) pair, which becomes
        /// a unique key in parentTable.
        /// </summary>
        DataTable generateEpsTable(string tableName, DataTable parentTable, string parentColumnId)
        {
            DataTable table = parentTable.DataSet.Tables.Add(tableName);
            // Define Data Columns
            table.Columns.Add("series_cde", typeof(int));
            table.Columns.Add("episode_Cde", typeof(int));
            // eid is the only auto-increment column here, because both key values are copied from
            // the Table2 row. The Type expression below puts the table name, for example
            // "EpsLicense", in every row.
            table.Columns.Add("eid", typeof(int)).AutoIncrement = true;
            //describe Table Type
            table.Columns.Add("Type", typeof(string)).Expression = string.Format("'{0}'", tableName);
            table.Columns.Add("Some Text", typeof(string)).DefaultValue = string.Format("Some test string for {0}", tableName);

            //Create relation to parent
            DataColumn[] parentColumns = new DataColumn[2] { parentTable.Columns["series_cde"], parentTable.Columns["episode_Cde"] };
            DataColumn[] childColumns = new DataColumn[2] { table.Columns["series_cde"], table.Columns["episode_Cde"] };
            parentTable.DataSet.Relations.Add(parentColumns, childColumns);
            return table;
        }


        #region infragistic setup
        /// <summary>
        /// Bands are looked up by the relation names "Table1" and "Table2", so renaming those
        /// relations stops these lookups from finding their bands.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Synchronized sizing keeps column widths aligned across bands when one of them is
            // resized.
            e.Layout.Override.AllowColSizing = AllowColSizing.Synchronized;

            //Set Table1 Column
            e.Layout.Bands["Table1"].ColHeadersVisible = false;
            // Column 0 is series_cde. Column 1 is Summary Value, which shows the counts from
            // InitializeRow; ActivateOnly lets it be selected but not edited.
            e.Layout.Bands["Table1"].Columns[0].Hidden = true;
            e.Layout.Bands["Table1"].Columns[1].Width = 500;
            e.Layout.Bands["Table1"].Columns[1].CellActivation = Activation.ActivateOnly;

            e.Layout.Bands["Table1"].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands["Table1"].Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            e.Layout.Bands["Table1"].Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;


            //Set Table2 Columns
            e.Layout.Bands["Table2"].ColHeadersVisible = false;
            // Both key columns are hidden, so Summary Value at index 2 is the only visible data
            // column.
            e.Layout.Bands["Table2"].Columns[0].Hidden = true;
            e.Layout.Bands["Table2"].Columns[1].Hidden = true;
            e.Layout.Bands["Table2"].Columns[2].Width = 500;
            e.Layout.Bands["Table2"].Columns[2].CellActivation = Activation.ActivateOnly;

            e.Layout.Bands["Table2"].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Bands["Table2"].Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            e.Layout.Bands["Table2"].Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;

            foreach (UltraGridBand band in e.Layout.Bands)
            {
                // Row Type exists only in generateTable tables and Type only in generateEpsTable
                // tables, so these index ranges depend on the order the tables were added. The
                // third argument groups by the column.
                if (band.Index > 1 && band.Index < 6)
                    band.SortedColumns.Add("Row Type", false, true);
                // Index 6 is Table2 itself, which has neither column, so both ranges leave it out.
                // Since each type column holds one constant per table, grouping yields a single
                // group row per band.
                if (band.Index > 6)
                    band.SortedColumns.Add("Type", false, true);
            }
        }

        /// <summary>
        /// For Table1 and Table2 rows, this counts child rows per relation and writes text such as
        /// "Row Type:License (12 items), Summary (40 items), " into the summary cell, trailing
        /// separator included. Rows of other bands are left alone.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
           
            if (e.Row.Band.Key == "Table1")
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Row Type:");
                // The cast relies on the row being bound through a DataRowView, which is how
                // DataTable rows reach the grid.
                DataRow dataRow = ((DataRowView)e.Row.ListObject).Row;
                foreach (DataRelation relation in dataRow.Table.ChildRelations)
                {
                    int childCount = dataRow.GetChildRows(relation).Count();
                    string tableName = relation.ChildTable.TableName;
                    stringBuilder.AppendFormat("{0} ({1} items), ", tableName, childCount);
                }
                e.Row.Cells[1].Value = stringBuilder.ToString();
                Debug.WriteLine(stringBuilder.ToString());
            }
 
            if (e.Row.Band.Key == "Table2")
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("Row Type:");

                DataRow dataRow = ((DataRowView)e.Row.ListObject).Row;

                foreach (DataRelation relation in dataRow.Table.ChildRelations)
                {
                    int childCount = dataRow.GetChildRows(relation).Count();
                    string tableName = relation.ChildTable.TableName;
                    stringBuilder.AppendFormat("{0} ({1} items), ", tableName, childCount);
                }
                // Index 2 is used here because Table2 has two key columns ahead of Summary Value.
                e.Row.Cells[2].Value = stringBuilder.ToString();
                Debug.WriteLine(stringBuilder.ToString());
            }

}
        #endregion
    }
}
