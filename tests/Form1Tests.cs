/*
 * Opens Form1 and checks that every Table1 and Table2 row's "Summary Value" equals a summary
 * rebuilt from its child relation counts. It then follows one path of nodes down to an episode's
 * Table2 row, checking the summaries and the per-relation group rows along the way. Row nodes get
 * their children only on expand, so the test expands each level before reading it.
 */
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace _135646.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void LoadShowsTheSeriesWithTheirSummariesAndGroupedChildRows()
        {
            using (Form1 form = new Form1())
            {
                // Showing the form creates the tree's handle, which Expand below needs in order to
                // reach OnBeforeExpand.
                form.Show();
                UltraGrid grid = form.Controls.OfType<UltraGrid>().Single();
                DataSet ds = (DataSet)grid.DataSource;
                foreach (string tableName in new[] { "Table1", "Table2" })
                    foreach (DataRow row in ds.Tables[tableName].Rows)
                        Assert.Equal(Summary(row), row["Summary Value"]);
                Assert.Equal(10, grid.Nodes.Count);

                // The series' Table1 row shows only its summary, its key column being hidden.
                DataRow table1Row = ds.Tables["Table1"].Rows[0];
                grid.Nodes[0].Expand();
                TreeNode table1Node = grid.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal(Summary(table1Row), table1Node.Text);
                table1Node.Expand();
                AssertGroupRows(table1Node, table1Row, "Row Type");

                // An episode's Table2 row shows only its summary, both key columns being hidden.
                TreeNode episodeNode = table1Node.Nodes[3].Nodes[0];
                // A row's text joins its visible cell values with " | ", so the first two parts
                // are taken as the series and episode codes that pick out one Table2 row.
                string[] keys = episodeNode.Text.Split('|');
                DataRow table2Row = ds.Tables["Table2"].Select(string.Format("series_cde = {0} AND episode_Cde = {1}", keys[0], keys[1])).Single();
                episodeNode.Expand();
                TreeNode table2Node = episodeNode.Nodes.Cast<TreeNode>().Single();
                Assert.Equal(Summary(table2Row), table2Node.Text);
                table2Node.Expand();
                AssertGroupRows(table2Node, table2Row, "Type");
            }
        }

        /// <summary>
        /// Each child relation of row shows as one group row whose count matches its child rows.
        /// </summary>
        private static void AssertGroupRows(TreeNode node, DataRow row, string column)
        {
            DataRelation[] relations = row.Table.ChildRelations.Cast<DataRelation>().ToArray();
            // Expects one group node per relation, in ChildRelations order, with each relation's
            // child table name as the group value.
            Assert.Equal(relations.Length, node.Nodes.Count);
            for (int i = 0; i < relations.Length; i++)
            {
                int count = row.GetChildRows(relations[i]).Length;
                Assert.Equal(string.Format("{0}: {1} ({2} items)", column, relations[i].ChildTable.TableName, count), node.Nodes[i].Text);
                // Group nodes are filled when they are added, not on expand, so their child count
                // can be read directly.
                Assert.Equal(count, node.Nodes[i].Nodes.Count);
            }
        }

        /// <summary>
        /// For example, a row with 2 children in table A and none in table B gives "Row Type:A (2
        /// items), B (0 items), ", trailing separator included.
        /// </summary>
        private static string Summary(DataRow row)
        {
            StringBuilder summary = new StringBuilder("Row Type:");
            foreach (DataRelation relation in row.Table.ChildRelations)
                summary.AppendFormat("{0} ({1} items), ", relation.ChildTable.TableName, row.GetChildRows(relation).Length);
            return summary.ToString();
        }
    }
}
