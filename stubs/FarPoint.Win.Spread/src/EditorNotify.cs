// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. Arguments of EditChange and ButtonClicked.

using System;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    /// <summary>
    /// Row and Column of the cell, and the control that edits it: the text editor (with the
    /// current text) for EditChange, an FpCheckBox (with the new state) for ButtonClicked.
    /// </summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        private readonly Control mEditingControl;
        private readonly int mRow;
        private readonly int mColumn;

        internal EditorNotifyEventArgs(Control editingControl, int row, int column)
        {
            mEditingControl = editingControl;
            mRow = row;
            mColumn = column;
        }

        public Control EditingControl
        {
            get { return mEditingControl; }
        }

        public int Row
        {
            get { return mRow; }
        }

        public int Column
        {
            get { return mColumn; }
        }
    }
}
