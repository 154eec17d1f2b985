// Stands in for the Janus WinForms controls (Janus.Windows.*): the enumerations the screens name.
namespace Janus.Windows.ButtonBar
{
    public enum Alignment { Near, Center, Far }
    public enum TriState { Empty, False, True }
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005 }
}

namespace Janus.Windows.CalendarCombo
{
    public enum BorderStyle { Default, None, Flat }
    public enum DateFormat { Short, Long, Custom, MMDDYYYY }
    public enum EditStyle { Standard, Masked, Combo, Mask }
    public enum MaskedValidation { None, Partial, Complete }
    public enum Office2007ColorScheme { Default, Custom }
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, TabDocuments }
}

namespace Janus.Windows.EditControls
{
    public enum ButtonStyle { Normal, Button, DropDown, Dropdown, PushButtonDropDown }
    public enum ComboStyle { Combo, DropDownList }
    public enum ImageHorizontalAlignment { Empty, Near, Center, Far, Left, Right }
    public enum ImageVerticalAlignment { Empty, Top, Center, Bottom, Near, Far }
    public enum TextAlignment { Empty, Near, Center, Far }
}

namespace Janus.Windows.ExplorerBar
{
    public enum ItemType { Link, Control, Text }
    public enum TriState { Empty, False, True }
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005 }
}

namespace Janus.Windows.GridEX
{
    public enum AggregateFunction { None, Sum, Count, Average, Min, Max }
    public enum BackgroundGradientMode { None, Horizontal, Vertical }
    public enum BackgroundImageDrawMode { Center, Crop, Tile, Stretch }
    public enum BorderStyle { Flat, None, NoBorder }
    public enum BoundMode { Bound, Unbound, Synchronous }
    public enum ButtonStyle { NoButton, Image, ButtonCell, Ellipsis }
    public enum CellButtonDisplayMode { Default, Always, HoverCell, CurrentCell }
    public enum CellLayoutMode { Default, UseColumnSets }
    public enum CellSelectionMode { EntireRow, SingleCell }
    public enum CellToolTip { Default, NoToolTip, Any, Auto, Automatic, Cell, CellTextTooltip, CellValue, Column, ColumnCaption, ColumnFullText, ColumnHeader, ColumnValue, Combined, DataError, Display, DisplayValue, Displayed, FormattedValue, HeaderScreenTip, InfoToolTip, Inherit, NormalSuperTipText, Partial, Program, Record, Selection, Show, ShowAlways, ShowField, ShowForTruncatedCellsOnly, ShowForVisibleCellsOnly, ShowOnAllCells, ShowOnDataCells, ShowOnlyWhenTruncated, ShowWhenRowIsNotFullyVisible, SystemTooltip, TruncatedText, UseFetchCellToolTipTextEvent, UseValueTruncation, ValueAndFormattedValue, TrimmedCellsOnly, ShowColumnCellToolTip, Custom, Info, Form }
    public enum CheckStateChangeType { Check, Uncheck, CheckAll, UncheckAll, ChangeOnAll, CheckedChanged, Normal, CheckStateChanged, CheckSetAll, CheckChange, SingleRow, MultipleRows }
    public enum ColumnAutoSizeMode { Default, AllCells, DisplayedCells, None }
    public enum ColumnBoundMode { Bound, Unbound }
    public enum ColumnSetNavigation { CurrentColumnSet }
    public enum ColumnType { Text, CheckBox, Image, Label, Link, ImageAndText }
    public enum ComboStyle { DropDownList }
    public enum ConditionOperator { Equal, Contains, GreaterThan, NotEqual, NotContains, BeginsWith, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, IsEmpty, NotIsEmpty }
    public enum CustomGroupType { Composite, CompositeColumns, CompositeGroup, ConditionalGroupRows }
    public enum EditTarget { Value, Text, Field }
    public enum EditType { TextBox, NoEdit, CheckBox, CustomEdit, Custom, Combo }
    public enum EnterKeyBehavior { None, NextCell, NextRow }
    public enum ExportMode { AllRows, SelectedRows, AllRowsAndChildRows }
    public enum FilterConditionOperator { BeginsWith, Contains }
    public enum FilterEditType { Default, NoEdit, TextBox, Combo, CheckBox, TriStateCheckbox, AutoComplete }
    public enum FilterMode { None, Automatic, Manual }
    public enum FilterRowUpdateMode { WhenValueChanges }
    public enum FocusCellDisplayMode { Highlighted, UseSelectedFormatStyle, HyperlinkStyle, Always }
    public enum FocusStyle { Highlighted, Dotted }
    public enum FormatMode { EachValue, UseGroupFormatStyle, UseStringFormat }
    public enum GridArea { BackgroundArea, Cell, ColumnHeader, RowHeader, ScrollBar, GroupByBox, DesignTimeScrollBox, Rows }
    public enum GridEXBuiltInText { EmptyGrid, GroupByBoxInfo, InvalidRowIndex, ofWord }
    public enum GridLines { Both, None, Horizontal }
    public enum GroupInterval { Default, Value, Date, Month, Year, Text }
    public enum GroupMode { Default, Collapsed, Expanded }
    public enum HideSelection { Highlight, HighlightInactive, WithoutInactiveHighlight }
    public enum HierarchicalMode { Default, SelfReferencing, FullExpansion, SelfReference, SingleDataMember }
    public enum ImageHorizontalAlignment { Empty, Near, Center, Far }
    public enum ImageVerticalAlignment { Empty, Near, Center, Far }
    public enum IncrementalSearchMode { StartsWith }
    public enum InheritableBoolean { Default, True, False }
    public enum LogicalOperator { And, Or }
    public enum NewRowPosition { TopRow, BottomRow }
    public enum Office2007ColorScheme { Default, Custom }
    public enum ColumnOwnerDrawnMode { None, Cells, ColumnHeaderCell }
    public enum RowCheckState { Unchecked, Checked, Indeterminate }
    public enum RowCheckStateBehavior { ChildrenCheckDriveParentState, CheckAllChildRows }
    public enum RowType { Record, GroupHeader, GroupFooter, GroupTotals }
    public enum GroupTotals { Default, Never, ExpandedGroup, Always }
    public enum ScrollBars { Automatic, Vertical }
    public enum SelectionMode { SingleSelection, None, MultipleSelection, MultipleSelectionSameTable, SingleSelectionCell }
    public enum SortOrder { Ascending, Descending }
    public enum TextAlignment { Empty, Near, Center, Far }
    [System.Flags] public enum ThemedArea { None = 0, DataRowArea = 1, GroupByBoxArea = 2, HeaderArea = 4 }
    public enum TotalRowPosition { BottomFixed, BottomScrollable }
    public enum TriState { Empty, False, True }
    public enum UpdateMode { RowUpdate, CellUpdate, CurrentCellOrCheckedRows, Never }
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, TabDocuments, VS2005, ThemedCustom }
}

namespace Janus.Windows.Ribbon
{
    public enum CommandSizeStyle { Default, Small, Medium, Large }
    public enum QuickAccessPosition { Below, BelowRibbon }
    public enum VisualStyle { Standard, Office2007, Office2010 }
}

namespace Janus.Windows.UI
{
    public enum Appearance { Normal, Flat, FlatBorder, FlatBorderless, Custom }
    public enum BorderStyle { Default, None, Flat }
    public enum InheritableBoolean { Default, True, False }
    public enum Office2007ColorScheme { Default, Custom }
    public enum TriState { Empty, False, True }
    public enum VisualStyle { Standard, Office2003, Office2007, Office2010, VS2005, Vista }
}

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType { Command, Separator, ControlContainer }
}
