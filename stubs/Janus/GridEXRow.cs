// Stand-in for the Janus GridEX grid's rows, cells and selection (Janus.Windows.GridEX: GridEXRow,
// the cells collection, the selected items), written from how this project's code uses them.
// A record row reads its values live from the bound DataRow.
using System;
using System.Collections.Generic;
using System.Data;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        internal readonly GridEX Grid;
        internal readonly DataRow DataRow;
        internal readonly object GroupValue;
        internal List<GridEXRow> Children;          // the records (or subgroups) under a group row
        internal int Position = -1;                 // place among the rows shown, -1 while hidden
        internal bool Expanded;
        readonly Dictionary<string, GridEXCell> cells = new Dictionary<string, GridEXCell>(StringComparer.OrdinalIgnoreCase);

        internal GridEXRow(GridEX grid, DataRow dataRow, int rowIndex)
        {
            Grid = grid; DataRow = dataRow; RowIndex = rowIndex; RowType = RowType.Record;
            Cells = new GridEXCellCollection(this);
        }

        internal readonly string GroupKey;          // the group's values from the top level down
        internal readonly int Level;

        internal GridEXRow(GridEX grid, GridEXGroup group, object groupValue, string groupCaption, string groupKey, int level)
        {
            Grid = grid; Group = group; GroupValue = groupValue; GroupCaption = groupCaption; GroupKey = groupKey; Level = level;
            RowIndex = -1; RowType = RowType.GroupHeader; Children = new List<GridEXRow>();
            Cells = new GridEXCellCollection(this);
        }

        /// <summary>The row's index in the bound DataTable's Rows (-1 for a group row), whatever the sort.</summary>
        public int RowIndex { get; }
        public RowType RowType { get; }
        public GridEXCellCollection Cells { get; }
        public GridEXFormatStyle RowStyle { get; set; }
        /// <summary>For a group row: the grouping it belongs to.</summary>
        public GridEXGroup Group { get; }
        /// <summary>For a group row: the group's value as shown, followed by its totals in brackets.</summary>
        public string GroupCaption { get; }

        internal GridEXCell Cell(string key)
        {
            if (!cells.TryGetValue(key, out GridEXCell cell))
            {
                GridEXColumn column = Grid.RootTable?.Columns[key];
                if (column == null && Grid.BoundTable?.Columns.Contains(key) != true) return null;
                cell = new GridEXCell(this, column, column?.DataMember ?? key);
                cells[key] = cell;
            }
            return cell;
        }

        /// <summary>Forgets the texts and styles that FormattingRow set, before it is raised again.</summary>
        internal void ResetFormatting() { cells.Clear(); RowStyle = null; }

        internal GridEXCell ExistingCell(string key) => cells.TryGetValue(key, out GridEXCell cell) ? cell : null;
    }

    public class GridEXCellCollection
    {
        readonly GridEXRow row;
        internal GridEXCellCollection(GridEXRow row) { this.row = row; }
        /// <summary>The cell of the column with this key (or of the bound DataTable's column of that name); null if neither exists.</summary>
        public GridEXCell this[string key] => row.Cell(key);
    }

    public class GridEXCell
    {
        readonly GridEXRow row;
        readonly string dataMember;
        string text;
        internal GridEXCell(GridEXRow row, GridEXColumn column, string dataMember) { this.row = row; Column = column; this.dataMember = dataMember; }

        internal GridEXColumn Column { get; }
        internal bool HasText => text != null;

        /// <summary>The bound value (DBNull when the field is empty); for a group row, the group's value in its own column.</summary>
        public object Value
        {
            get
            {
                if (row.RowType == RowType.GroupHeader)
                    return row.Group?.Column != null && row.Group.Column == Column ? row.GroupValue : null;
                DataRow dataRow = row.DataRow;
                if (dataRow == null || dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached) return null;
                return dataRow.Table.Columns.Contains(dataMember) ? dataRow[dataMember] : null;
            }
        }

        /// <summary>The text shown: the value through the column's value list or format string, unless set here.</summary>
        public string Text
        {
            get => text ?? row.Grid.FormatValue(Column, Value);
            set { text = value; row.Grid.InvalidateRowView(row); }
        }

        public GridEXFormatStyle FormatStyle { get; set; }
        /// <summary>NoEdit keeps this one cell from being edited.</summary>
        public EditType? EditType { get; set; }
    }

    public class GridEXSelectedItem
    {
        readonly GridEX grid;
        internal GridEXSelectedItem(GridEX grid, int position) { this.grid = grid; Position = position; }
        /// <summary>The selected row's place among the rows shown (what GetRow takes).</summary>
        public int Position { get; }
        public GridEXRow GetRow() => grid.GetRow(Position);
    }

    public class GridEXSelectedItemCollection
    {
        readonly GridEX grid;
        internal GridEXSelectedItemCollection(GridEX grid) { this.grid = grid; }
        /// <summary>The selected rows, top to bottom.</summary>
        public GridEXSelectedItem this[int index] => new GridEXSelectedItem(grid, grid.SelectedPositions()[index]);
        public int Count => grid.SelectedPositions().Count;
        /// <summary>Adds the row at this position to the selection.</summary>
        public void Add(int position) => grid.SelectPosition(position);
        public void Clear() => grid.ClearSelected();
    }
}
