// Stand-in for the Janus GridEX grid's layout objects (Janus.Windows.GridEX: GridEXTable,
// GridEXColumn, sort keys, groups, totals, column sets, value lists, format styles), written from
// how this project's code uses them. Every change is handed to the owning grid, which redraws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXFormatStyle
    {
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColorGradient { get; set; } = Color.Empty;
        public TriState? FontStrikeout { get; set; }
    }

    public class GridEXControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
        public Color WindowColor { get; set; } = Color.Empty;
        public Color WindowTextColor { get; set; } = Color.Empty;
    }

    public class GridEXTable
    {
        internal GridEX Grid;

        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
            Groups = new GridEXGroupCollection(this);
            GroupHeaderTotals = new GridEXGroupHeaderTotalCollection(this);
            ColumnSets = new GridEXColumnSetCollection(this);
        }

        public GridEXColumnCollection Columns { get; }
        public GridEXSortKeyCollection SortKeys { get; }
        public GridEXGroupCollection Groups { get; }
        public GridEXGroupHeaderTotalCollection GroupHeaderTotals { get; }
        public GridEXColumnSetCollection ColumnSets { get; }
        public int ColumnSetRowCount { get; set; } = 1;
        CellLayoutMode? cellLayoutMode;
        public CellLayoutMode CellLayoutMode { get => cellLayoutMode ?? CellLayoutMode.UseColumnSets; set { cellLayoutMode = value; Changed(true); } }
        internal bool UsesColumnSets => cellLayoutMode == CellLayoutMode.UseColumnSets && ColumnSets.Count > 0;

        /// <summary>Tells the grid that rows (order, groups, texts) or, with structure, the columns must be built again.</summary>
        internal void Changed(bool structure) => Grid?.LayoutChanged(structure);
        /// <summary>Tells the grid that the rows must be sorted, grouped and totalled again.</summary>
        internal void RowsChanged() => Grid?.LayoutChanged(GridEX.DirtyRows);
    }

    public class GridEXColumn
    {
        internal GridEXTable Table;
        string caption, formatString, dataMember, key, totalFormatString;
        bool visible = true, hasValueList;
        int width = -1;
        TextAlignment textAlignment = TextAlignment.Near;
        TextAlignment? headerAlignment;
        EditType editType = EditType.TextBox;
        GridEXFormatStyle cellStyle;
        AggregateFunction? aggregateFunction;

        public GridEXColumn() { ValueList = new GridEXValueListItemCollection(this); }
        public GridEXColumn(string key) : this() { this.key = key; }

        void Set<T>(ref T field, T value, bool structure = false) { field = value; Table?.Changed(structure); }

        public string Key { get => key ?? dataMember; set => Set(ref key, value, true); }
        public string DataMember { get => dataMember ?? key; set => Set(ref dataMember, value, true); }
        public string Caption { get => caption ?? Key; set => Set(ref caption, value); }
        public bool Visible { get => visible; set => Set(ref visible, value); }
        public string FormatString { get => formatString ?? ""; set => Set(ref formatString, value); }
        public TextAlignment TextAlignment { get => textAlignment; set => Set(ref textAlignment, value); }
        public TextAlignment HeaderAlignment { get => headerAlignment ?? textAlignment; set => Set(ref headerAlignment, value); }
        public EditType EditType { get => editType; set => Set(ref editType, value, true); }
        public GridEXFormatStyle CellStyle { get => cellStyle; set => Set(ref cellStyle, value); }
        public ColumnCompareTarget CompareTarget { get; set; }
        public GroupInterval DefaultGroupInterval { get; set; }
        public AggregateFunction? AggregateFunction { get => aggregateFunction; set => Set(ref aggregateFunction, value); }
        public string TotalFormatString { get => totalFormatString ?? ""; set => Set(ref totalFormatString, value); }
        public bool HasValueList { get => hasValueList; set => Set(ref hasValueList, value, true); }
        public GridEXValueListItemCollection ValueList { get; }

        /// <summary>The column's width on screen (after AutoSizeColumns, the width it got).</summary>
        public int Width
        {
            get => Table?.Grid?.ColumnWidth(this) ?? (width < 0 ? 100 : width);
            set { width = value; Table?.Grid?.SetColumnWidth(this, value); }
        }
        internal int SetWidth => width;

        /// <summary>The column's place in its table's Columns (the number the grid's Col uses).</summary>
        public int Position => Table == null ? -1 : Table.Columns.IndexOf(this);

        internal bool IsCheckBox(Type dataType) => editType == EditType.CheckBox || (dataType == typeof(bool) && !hasValueList);
        internal bool IsReadOnly => editType == EditType.NoEdit;
    }

    public class GridEXColumnCollection : IEnumerable
    {
        readonly GridEXTable table;
        readonly List<GridEXColumn> list = new List<GridEXColumn>();
        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

        public int Count => list.Count;
        public GridEXColumn this[int index] => list[index];
        /// <summary>The column with this key (or, failing that, this data member); null when there is none.</summary>
        public GridEXColumn this[string key]
        {
            get
            {
                return list.Find(c => c.Key == key)
                    ?? list.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase))
                    ?? list.Find(c => string.Equals(c.DataMember, key, StringComparison.OrdinalIgnoreCase));
            }
        }
        public void Add(GridEXColumn column) { column.Table = table; list.Add(column); table.Changed(true); }
        public void Clear() { list.Clear(); table.Changed(true); }
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        internal int IndexOf(GridEXColumn column) => list.IndexOf(column);
        internal List<GridEXColumn> List => list;
    }

    public class GridEXSortKey
    {
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        internal GridEXColumn Column { get; }
        internal SortOrder SortOrder { get; }
    }

    public class GridEXSortKeyCollection
    {
        readonly GridEXTable table;
        internal readonly List<GridEXSortKey> List = new List<GridEXSortKey>();
        internal GridEXSortKeyCollection(GridEXTable table) { this.table = table; }
        public void Add(GridEXSortKey sortKey) { List.Add(sortKey); table.RowsChanged(); }
        internal void Set(GridEXSortKey sortKey) { List.Clear(); Add(sortKey); table.Grid?.OnSortKeysChanged(); }
    }

    public class GridEXGroup
    {
        internal GridEXTable Table;
        public GridEXGroup(GridEXColumn column) : this(column, SortOrder.Ascending) { }
        public GridEXGroup(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        internal GridEXColumn Column { get; }
        internal SortOrder SortOrder { get; }
        /// <summary>The caption of the column that the rows are grouped by.</summary>
        public string HeaderCaption => Column?.Caption ?? "";
        /// <summary>Opens every group row of this grouping.</summary>
        public void Expand() => Table?.Grid?.SetGroupsExpanded(this, true);
    }

    public class GridEXGroupCollection
    {
        readonly GridEXTable table;
        internal readonly List<GridEXGroup> List = new List<GridEXGroup>();
        internal GridEXGroupCollection(GridEXTable table) { this.table = table; }
        public GridEXGroup this[int index] => List[index];
        public void Add(GridEXGroup group) { group.Table = table; List.Add(group); table.RowsChanged(); }
        public void Clear() { List.Clear(); table.RowsChanged(); }
    }

    public class GridEXGroupHeaderTotal
    {
        /// <summary>The column summed; without one, Count counts the group's rows.</summary>
        public GridEXColumn Column { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public FormatMode TotalFormatMode { get; set; }
        /// <summary>A composite format ("{0} items", "{0:N2} pcs") or a plain format string ("N2").</summary>
        public string TotalFormatString { get; set; }
    }

    public class GridEXGroupHeaderTotalCollection
    {
        readonly GridEXTable table;
        internal readonly List<GridEXGroupHeaderTotal> List = new List<GridEXGroupHeaderTotal>();
        internal GridEXGroupHeaderTotalCollection(GridEXTable table) { this.table = table; }
        public void Add(GridEXGroupHeaderTotal total) { List.Add(total); table.RowsChanged(); }
        public void Clear() { List.Clear(); table.RowsChanged(); }
    }

    public class GridEXColumnSet
    {
        readonly GridEXTable table;
        string caption;
        internal readonly List<(GridEXColumn Column, int Row, int Col)> Cells = new List<(GridEXColumn, int, int)>();
        internal GridEXColumnSet(GridEXTable table) { this.table = table; }
        public string Caption { get => caption; set { caption = value; table.Changed(true); } }
        public int ColumnCount { get; set; }
        public TextAlignment HeaderAlignment { get; set; }
        /// <summary>Places a column in this set at the given row and column of the set.</summary>
        public void Add(GridEXColumn column, int row, int col) { Cells.Add((column, row, col)); table.Changed(true); }
    }

    public class GridEXColumnSetCollection
    {
        readonly GridEXTable table;
        internal readonly List<GridEXColumnSet> List = new List<GridEXColumnSet>();
        internal GridEXColumnSetCollection(GridEXTable table) { this.table = table; }
        internal int Count => List.Count;
        public GridEXColumnSet Add() { var set = new GridEXColumnSet(table); List.Add(set); table.Changed(true); return set; }
    }

    public class GridEXTableCollection
    {
        readonly GridEX grid;
        internal GridEXTableCollection(GridEX grid) { this.grid = grid; }
        /// <summary>The grid shows one level: table 0, named after the bound DataTable, is the root table.</summary>
        public GridEXTable this[int index] => index == 0 ? grid.RootTable : throw new ArgumentOutOfRangeException(nameof(index));
        public GridEXTable this[string name] =>
            grid.RootTable != null && (grid.BoundMember == null || string.Equals(name, grid.BoundMember, StringComparison.OrdinalIgnoreCase)) ? grid.RootTable : null;
    }

    /// <summary>The values a Combo or DropDownList column offers: a stored value and the text shown for it.</summary>
    public class GridEXValueListItemCollection
    {
        readonly GridEXColumn column;
        internal readonly List<KeyValuePair<object, string>> Items = new List<KeyValuePair<object, string>>();
        internal GridEXValueListItemCollection(GridEXColumn column) { this.column = column; }

        public void PopulateValueList(IList list, string valueMember, string displayMember)
        {
            Items.Clear();
            foreach (object item in list)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                object value = props[valueMember]?.GetValue(item);
                Items.Add(new KeyValuePair<object, string>(value, Convert.ToString(props[displayMember]?.GetValue(item))));
            }
            column.Table?.Changed(true);
        }

        internal string TextOf(object value)
        {
            foreach (var item in Items)
                if (Equals(item.Key, value) || (item.Key != null && value != null && item.Key.ToString() == value.ToString())) return item.Value;
            return null;
        }

        internal object ValueOf(string text)
        {
            foreach (var item in Items) if (item.Value == text) return item.Key;
            return null;
        }
    }
}
