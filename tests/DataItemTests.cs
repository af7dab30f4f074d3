/*
 * Checks that a new DataItem holds one summary and one license group, and that the group's Name
 * counts its items after Add or AddNew.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace _135646.Tests
{
    public class DataItemTests
    {
        [Fact]
        public void AddingLicensesRenamesTheGroupAndRaisesPropertyChanged()
        {
            DataItem item = new DataItem();
            Assert.Single(item.Summaries);
            RowType<License> group = item.Licenses.Single();
            List<string> changed = new List<string>();
            // Subscribing before the add lets the list record the Name change that the add raises.
            group.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            group.Items.Add(new License());
            Assert.Equal("RowType:License (1 items)", group.Name);
            Assert.Contains("Name", changed);

            // AddNew goes through AddingNew before the item joins the list.
            group.Items.AddNew();
            Assert.Equal("RowType:License (2 items)", group.Name);
        }
    }
}
