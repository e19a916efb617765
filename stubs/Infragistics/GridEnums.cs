// Stand-in for the enums, event arguments and delegates of Infragistics.Win.UltraWinGrid, written from the callers
// in src/.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction
    {
        AboveCell, AboveRow, AppendRowEx, BelowCell, BelowRow, CommitAndExitEditMode, CommitRow, DeleteRows, EnterEditMode,
        EnterEditModeAndDropdown, ExitEditMode, FirstCellInBand, FirstCellInGrid, FirstCellInRow, FirstRowInBand, FirstRowInGrid,
        LastCellInBand, LastCellInGrid, LastCellInRow, LastRowInBand, LastRowInGrid, NextCell, NextCellByTab, NextCellInBand,
        NextRow, NextRowInBand, PageDownRow, PageUpRow, PrevCell, PrevCellByTab, PrevCellInBand, PrevRow, PrevRowInBand,
        ToggleCellSel, ToggleCheckbox, ToggleDropdown, ToggleEditMode, ToggleRowSel, UndoCell, UndoRow, ActivateCell,
        ExpandRow, CollapseRow
    }
    public enum UltraComboAction { CloseDropdown, Dropdown, DropDown, FirstRow, LastRow, NextRow, PrevRow, PageDown, PageUp, ToggleDropdown }
    public enum GridEventIds
    {
        AfterCellActivate, AfterCellCancelUpdate, AfterCellListCloseUp, AfterCellUpdate, AfterColPosChanged, AfterColRegionScroll,
        AfterEnterEditMode, AfterExitEditMode, AfterGroupPosChanged, AfterHeaderCheckStateChanged, AfterRowActivate,
        AfterRowCancelUpdate, AfterRowCollapsed, AfterRowExpanded, AfterRowFilterChanged, AfterRowInsert, AfterRowsDeleted,
        AfterRowUpdate, AfterSelectChange, AfterSortChange, BeforeCellActivate, BeforeCellCancelUpdate, BeforeCellDeactivate,
        BeforeCellListDropDown, BeforeCellUpdate, BeforeEnterEditMode, BeforeExitEditMode, BeforeRowActivate,
        BeforeRowCancelUpdate, BeforeRowCollapsed, BeforeRowDeactivate, BeforeRowExpanded, BeforeRowInsert, BeforeRowsDeleted,
        BeforeRowUpdate, BeforeSelectChange, BeforeSortChange, CellChange, CellDataError, CellDataChanged, CellListSelect,
        ClickCell, ClickCellButton, DoubleClickCell, DoubleClickRow, DoubleClickHeader, Error, InitializeLayout, InitializeRow,
        MouseEnterElement, MouseLeaveElement, RowUpdated
    }
    public enum ComboEventIds { AfterCloseUp, AfterDropDown, BeforeDropDown, InitializeLayout, InitializeRow, RowSelected, ValueChanged, TextChanged }
    public enum EventGroups { AllEvents, AfterEvents, BeforeEvents, InProgressEvents }
    public enum SummaryType { Sum, Count, Average, Minimum, Maximum, Formula, Custom, External }
    public enum SummaryPosition { Default, Left, Right, Center, UseSummaryPositionColumn }
    public enum SummaryDisplayAreas { Default, None, Bottom, Top, BottomFixed, TopFixed, InGroupByRows, GroupByRowsFooter, RootRowsFootersOnly, HideDataRowFooters }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
    public enum FilterLogicalOperator { And, Or }
    public enum Activation { AllowEdit, ActivateOnly, Disabled, NoEdit, Edit = AllowEdit }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AllowRowSummaries { Default, True, False, SingleSummary, BasedOnDataType, SingleSummaryBasedOnDataType }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect, ActivateCell }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, SortMultiBand, SortSingleBand, ExternalSortMulti, ExternalSortSingle }
    public enum HeaderCheckBoxAlignment { Default, Left, Right, Center, Top, Bottom }
    public enum HeaderCheckBoxSynchronization { Default, None, Band, RowsCollection }
    public enum HeaderCheckBoxVisibility { Default, Never, Always, WhenUsingCheckEditor }
    public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Horizontal, Vertical, OutlookGroupBy }
    public enum ColumnStyle
    {
        Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar,
        Date, DateWithoutDropDown, DateWithSpin, DateTime, DateTimeWithoutDropDown, DateTimeWithSpin, Color, Currency,
        CurrencyNonNegative, CurrencyPositive, Double, DoubleNonNegative, DoublePositive, Integer, IntegerNonNegative,
        IntegerPositive, Image, ImageWithShadow, Time, TimeWithSpin, URL, FormattedText, StateButton
    }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum GridRowType { DataRow, GroupByRow }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowSelectorNumberStyle { None, ListIndex, RowIndex, VisibleIndex }
    public enum CardStyle { MergedLabels, StandardLabels, VariableHeight, Compressed }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }
    public enum RowLayoutColumnInfoContext { Column, Header }
    public enum LabelPosition { Default, None, Top, Bottom, Left, Right, LabelOnly }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum DefaultableInteger { Default }
    public enum ColumnSizingArea { Default, HeadersOnly, CellsOnly, EntireColumn }
    public enum AllowGroupBy { Default, Yes, No }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
    public enum CellDisplayStyle { Default, FullEditorDisplay, PlainText, FormattedText }
    public enum Nullable { Automatic, Nothing, Null, EmptyString, Disallow }
    public enum ProcessMode { Synchronous, SynchronousExpanded, Lazy }
    public enum ChildRow { First, Last }
    public enum SiblingRow { First, Last, Next, Previous }
    public enum FixedHeaderIndicator { Default, None, Button, InSwapDropDown }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum CellMultiLine { Default = 0 }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
        /// <summary>
        /// RowArea always gives null in this stub, whereas the real grid reports which area of the
        /// row was double-clicked, so a handler that checks it finds nothing here.
        /// </summary>
        public Infragistics.Win.UIElement RowArea { get { return null; } }
    }
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; private set; }
        public bool ReInitialize { get; private set; }
    }
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
        public BeforeRowInsertEventArgs(UltraGridBand band, UltraGridRow parentRow) { Band = band; ParentRow = parentRow; }
        public UltraGridBand Band { get; private set; }
        public UltraGridRow ParentRow { get; private set; }
    }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);

    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        public Type Type { get; private set; }
    }
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Type type, Selected newSelections) { Type = type; NewSelections = newSelections; }
        public Type Type { get; private set; }
        public Selected NewSelections { get; private set; }
    }
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);

    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        public AfterHeaderCheckStateChangedEventArgs(UltraGridColumn column, RowsCollection rows) { Column = column; Rows = rows; }
        public UltraGridColumn Column { get; private set; }
        public RowsCollection Rows { get; private set; }
    }
    public delegate void AfterHeaderCheckStateChangedEventHandler(object sender, AfterHeaderCheckStateChangedEventArgs e);

    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; RaiseErrorEvent = true; RestoreOriginalValue = true; StayInEditMode = true; }
        public bool ForceExit { get; private set; }
        public bool RaiseErrorEvent { get; set; }
        public bool RestoreOriginalValue { get; set; }
        public bool StayInEditMode { get; set; }
    }
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string text) { ErrorText = text; }
        public string ErrorText { get; set; }
        public bool Cancel { get; set; }
    }
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    public class AfterRowsDeletedEventArgs : EventArgs { }

    public class CancelableAutoSizeEditEventArgs : CancelEventArgs { }
}
