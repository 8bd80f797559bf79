using System;
using System.Data;
using System.Windows.Forms;

namespace Athena
{
    // The goal editor's grid, bound to a BindingSource. Mono's DataGridView adds the list's new row as soon as the
    // current cell lands on the new row, and then never asks for its default values, never commits it, cancels it
    // into a blank row and never raises RowValidated. Under Mono this grid takes those steps itself, as .NET does,
    // so that FormGoal's handlers run; on .NET it is a plain DataGridView.
    public class GoalDataGridView : DataGridView
    {
        /// <summary>
        /// The Mono.Runtime type exists only under Mono, so this is checked once and holds for the
        /// whole process.
        /// </summary>
        private static readonly bool f_mono = Type.GetType("Mono.Runtime") != null;

        // the list's new row that the current cell stands on, not yet committed
        private DataRowView PendingRow
        {
            get
            {
                DataRowView row = CurrentRow == null ? null : CurrentRow.DataBoundItem as DataRowView;
                return row != null && row.IsNew ? row : null;
            }
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (!f_mono)
            {
                base.OnUserAddedRow(e);
                return;
            }
            // the list's new row goes in above the grid's new row, and the current cell moves on to it
            int column = CurrentCell.ColumnIndex;
            ((BindingSource)DataSource).AddNew();
            // After AddNew the grid's new row moves one down, so the added row is the one just
            // above it. With NewRowIndex 5 the added row is row 4. The column is kept.
            CurrentCell = Rows[NewRowIndex - 1].Cells[column];
            // Default values are asked for only once the current row is the added one, so the
            // handlers fill that row.
            OnDefaultValuesNeeded(new DataGridViewRowEventArgs(CurrentRow));
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            // Mono takes the row off while its table still holds it: the handlers hear of it once the removal is done
            if (f_mono && IsHandleCreated)
            {
                // BeginInvoke needs a window handle. Without one the handlers are told at once.
                BeginInvoke((MethodInvoker)delegate { base.OnRowsRemoved(e); });
                return;
            }
            base.OnRowsRemoved(e);
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (f_mono && PendingRow != null)
            {
                // an edited new row is committed; Mono's grid would add it a second time if told
                BindingSource bs = (BindingSource)DataSource;
                bs.RaiseListChangedEvents = false;
                bs.EndEdit();
                bs.RaiseListChangedEvents = true;
            }
            base.OnCellEndEdit(e);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (!f_mono)
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            int row = CurrentCell == null ? -1 : CurrentCell.RowIndex;
            // RowValidated only fires when the cell leaves a row that is not the grid's new row
            // for another row. It does not fire when no cell was current, on a move within the
            // row, or on a move to no cell.
            bool validate = row >= 0 && row != NewRowIndex && rowIndex >= 0 && rowIndex != row;
            DataRowView pending = PendingRow;
            if (pending != null && rowIndex != row && !IsCurrentCellInEditMode)
            {
                // a new row left untouched is dropped
                base.SetCurrentCellAddressCore(-1, -1, setAnchorCellAddress, false, false);
                pending.CancelEdit();
                validate = false;
                if (rowIndex > row)
                {
                    // Cancelling takes out the row the cell stood on, so a target below it moves
                    // up by one. With the pending row at 4, target 6 becomes 5.
                    rowIndex--;
                }
            }
            if (!base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
            {
                // The move was refused, so RowValidated is not raised. A pending row cancelled
                // above stays cancelled.
                return false;
            }
            if (validate)
            {
                // Raised for the row that was left, and only after the move has succeeded.
                OnRowValidated(new DataGridViewCellEventArgs(columnIndex, row));
            }
            return true;
        }
    }
}
