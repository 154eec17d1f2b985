// Stands in for the Janus GridEX control (Janus.Windows.GridEX): the events the screens handle.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class RowCheckStateChangeEventArgs : EventArgs
    {
        public RowCheckStateChangeEventArgs(GridEXRow row, CheckStateChangeType changeType, RowCheckState checkState)
        {
            Row = row; ChangeType = changeType; CheckState = checkState;
        }
        public GridEXRow Row { get; private set; }
        public CheckStateChangeType ChangeType { get; private set; }
        public RowCheckState CheckState { get; private set; }
    }
    public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);

    public class RowCheckStateChangingEventArgs : CancelEventArgs
    {
        public RowCheckStateChangingEventArgs(GridEXRow row, RowCheckState checkState) { Row = row; CheckState = checkState; }
        public GridEXRow Row { get; private set; }
        public RowCheckState CheckState { get; private set; }
    }
    public delegate void RowCheckStateChangingEventHandler(object sender, RowCheckStateChangingEventArgs e);

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class EditingCellEventArgs : CancelEventArgs
    {
        public EditingCellEventArgs(GridEXColumn column, object value) { Column = column; Value = value; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);

    public class InitCustomEditEventArgs : EventArgs
    {
        public InitCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, GridEXFormatStyle formatStyle)
        {
            Row = row; Column = column; Value = value; FormatStyle = formatStyle;
        }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; set; }
        public GridEXFormatStyle FormatStyle { get; private set; }
        public Control EditControl { get; set; }
    }
    public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);

    public class EndCustomEditEventArgs : EventArgs
    {
        public EndCustomEditEventArgs(GridEXRow row, GridEXColumn column, object value, Control editControl, bool dataChanged)
        {
            Row = row; Column = column; Value = value; EditControl = editControl; DataChanged = dataChanged;
        }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value { get; set; }
        public Control EditControl { get; private set; }
        public bool DataChanged { get; set; }
        public bool CancelUpdate { get; set; }
    }
    public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);

    public class FetchCellToolTipTextEventArgs : EventArgs
    {
        public FetchCellToolTipTextEventArgs(GridEXRow row, GridEXColumn column, string toolTipText) { Row = row; Column = column; ToolTipText = toolTipText; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public string ToolTipText { get; set; }
    }
    public delegate void FetchCellToolTipTextEventHandler(object sender, FetchCellToolTipTextEventArgs e);

    public class GetChildListEventArgs : EventArgs
    {
        public GetChildListEventArgs(GridEXRow parentRow, GridEXTable table) { ParentRow = parentRow; Table = table; }
        public GridEXRow ParentRow { get; private set; }
        public GridEXTable Table { get; private set; }
        public IList ChildList { get; set; }
    }
    public delegate void GetChildListEventHandler(object sender, GetChildListEventArgs e);

    public class GroupActionCancelEventArgs : CancelEventArgs
    {
        public GroupActionCancelEventArgs(GridEXGroup group) { Group = group; }
        public GridEXGroup Group { get; private set; }
    }
    public delegate void GroupActionCancelEventHandler(object sender, GroupActionCancelEventArgs e);

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception, string errorMessage) { Exception = exception; ErrorMessage = errorMessage; }
        public Exception Exception { get; private set; }
        public string ErrorMessage { get; set; }
        public bool DisplayErrorMessage { get; set; } = true;
    }
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class UpdatingCellEventArgs : CancelEventArgs
    {
        public UpdatingCellEventArgs(GridEXColumn column, object initialValue, object value) { Column = column; InitialValue = initialValue; Value = value; }
        public GridEXColumn Column { get; private set; }
        public object InitialValue { get; private set; }
        public object Value { get; set; }
    }
    public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);

    public class ParseEditValueEventArgs : EventArgs
    {
        public ParseEditValueEventArgs(GridEXRow row, GridEXColumn column, string text, object value) { Row = row; Column = column; Text = text; Value = value; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public string Text { get; private set; }
        public object Value { get; set; }
        public bool Parsed { get; set; }
    }
    public delegate void ParseEditValueEventHandler(object sender, ParseEditValueEventArgs e);
}
