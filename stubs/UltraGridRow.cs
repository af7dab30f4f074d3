// Stand-in for the third-party grid control that src/ uses, written from its callers there: a row
// of a bound DataRowView and its cells, whose values are the DataRow's.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private UltraGridBand band;
        public UltraGridBand Band
        {
            get { return band; }
        }

        private DataRowView listObject;
        public object ListObject
        {
            get { return listObject; }
        }

        private ReadOnlyCollection<UltraGridCell> cells;
        /// <summary>
        /// One cell a column of the band, made on first use.
        /// </summary>
        public ReadOnlyCollection<UltraGridCell> Cells
        {
            get
            {
                if (cells == null)
                    cells = band.Columns.Select(column => new UltraGridCell(listObject.Row, column)).ToList().AsReadOnly();
                return cells;
            }
        }

        private List<List<UltraGridRow>> childRows = new List<List<UltraGridRow>>();
        /// <summary>
        /// The rows of each child band, in band order.
        /// </summary>
        internal List<List<UltraGridRow>> ChildRows
        {
            get { return childRows; }
        }

        /// <summary>
        /// The values of the columns that are not hidden.
        /// </summary>
        internal string Text
        {
            get { return string.Join(" | ", Cells.Where(cell => !cell.Column.Hidden).Select(cell => cell.Value)); }
        }

        internal UltraGridRow(UltraGridBand band, DataRowView listObject)
        {
            this.band = band;
            this.listObject = listObject;
        }
    }

    public class UltraGridCell
    {
        private DataRow row;

        private UltraGridColumn column;
        internal UltraGridColumn Column
        {
            get { return column; }
        }

        /// <summary>
        /// Reads and writes the DataRow's value in the cell's column.
        /// </summary>
        public object Value
        {
            get { return row[column.Index]; }
            set { row[column.Index] = value; }
        }

        internal UltraGridCell(DataRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
        }
    }
}
