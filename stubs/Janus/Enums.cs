// Stand-in for the enums, delegates and event data of the Janus GridEX grid
// (Janus.Windows.GridEX), written from how this project's code uses them.
// Numbering: the one designer that writes numbers, fReportSellServiceBySingleSale
// (CellSelectionMode 1, ColumnAutoSizeMode 4, ButtonAppearance 0, GroupMode 2,
// HideSelection 2, SelectionMode 2, VisualStyle 6), gets the values its sibling
// designers name: EntireRow, DisplayedCellsAndHeader, Regular, Collapsed,
// Highlight, MultipleSelection, Office2007.
using System;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum TextAlignment { Near, Center, Far }
    public enum EditType { NoEdit, TextBox, Combo, DropDownList, CheckBox, Custom }
    public enum GroupMode { Disabled, Expanded, Collapsed, AlwaysExpanded, Expandable, Collapsible, Flat }
    public enum HideSelection { HighlightInactive, WithoutFocus, Highlight, HideInactive }
    public enum ButtonAppearance { Regular, Flat, Standard, Borderless, Default }
    public enum VisualStyle { Standard, OfficeXP, OfficeXP2003, Office2003, Office2010, Office2007 = 6 }
    public enum InheritableBoolean { Default, False, True }
    public enum SelectionMode { SingleSelection, One, MultipleSelection, SingleCell }
    public enum ColumnAutoSizeMode
    {
        DataWidth, DataCellsWithHeaders, DataSource, AllCellsAndHeader, DisplayedCellsAndHeader,
        DisplayedCells, DataWithHeaders, DataSourceWithHeader, DataAndHeaderText, DataWithHeader,
        DataSourceAndDisplayMode, DiplayedCellsAndHeader, DataText, DisplayedDataAndCaption,
        DataSourceAndDisplayRange, DisplayedDataAndHeader, DataCells
    }
    public enum RowType { Record, GroupHeader }
    public enum FocusStyle { None, Solid, SolidSunken, Dotted, Document, RowNavigation }
    public enum ColumnCompareTarget { Value, Text, SameAsType, Discrete, String }
    public enum SortOrder { Ascending, Descending }
    public enum AggregateFunction { Count, Sum }
    public enum CellSelectionMode { SingleCell, EntireRow, CurrentCellOnly, RowOnly }
    public enum GridLineStyle { Solid, Dotted, Solid3D }
    public enum FormatMode { UseStringFormat, UsingFormatString }
    public enum GroupInterval { Text }
    public enum FocusCellDisplayMode { UseSelectedFormatStyle, CellHighlighting, ActiveCell }
    public enum CellLayoutMode { UseColumnSets }
    public enum TriState { True }

    /// <summary>The code compares a row's RowType with GridEXRowType.Record once; it names RowType.Record.</summary>
    public static class GridEXRowType { public const RowType Record = RowType.Record; }

    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
    public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);
    public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXColumn column, object value, char editChar) { Column = column; Value = value; EditChar = editChar; }
        public GridEXColumn Column { get; }
        public object Value { get; }
        /// <summary>The character typed to start the edit, or '\0'.</summary>
        public char EditChar { get; }
        /// <summary>The control the handler gives to edit the cell; the grid shows it over the cell.</summary>
        public Control EditControl { get; set; }
    }

    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, bool cancelUpdate) { Row = row; Column = column; Value = value; CancelUpdate = cancelUpdate; }
        public GridEXRow Row { get; }
        public GridEXColumn Column { get; }
        /// <summary>The cell's value; what the handler leaves here is written back to the cell.</summary>
        public object Value { get; set; }
        /// <summary>True when the edit was left with Escape.</summary>
        public bool CancelUpdate { get; }
    }

    public class GroupsChangedEventArgs : EventArgs { }
}

// Namespaces that the code names only in using lines; each holds one type so that the using lines resolve.
namespace Janus.Windows.GridEX.EditControls { internal static class NamespaceHolder { } }
namespace Janus.Windows.EditControls { internal static class NamespaceHolder { } }
namespace Janus.Windows.CalendarCombo { internal static class NamespaceHolder { } }
namespace Janus.Windows.Common { internal static class NamespaceHolder { } }
namespace Janus.Data { internal static class NamespaceHolder { } }
