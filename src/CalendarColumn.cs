/*
 * Lets a DataGridView column hold DateTime values, shown and edited as text in the yyyy-MM-dd
 * HH:mm format. The column gives the grid a CalendarCell template. When editing starts, the grid
 * creates a CalendarEditingControl from the cell's EditType, and the cell loads the row's value
 * into it. The picker reports each change back by marking the current cell dirty. The shared
 * DateTimeFormat constant keeps the cell's display text and the editor's text in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Athena
{
    // DataGridView column showing a date and time, edited in a DateTimePicker to the minute.
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn() : base(new CalendarCell())
        {
            // Uses the editor's own format so that the painted text and the parsed text match to
            // the minute.
            DefaultCellStyle.Format = CalendarEditingControl.DateTimeFormat;
        }
    }

    // A plain cell: Mono's text box cell puts its own editing control in the picker's place.
    public class CalendarCell : DataGridViewCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call runs first, so the grid's EditingControl is ready to receive the row's
            // value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CalendarEditingControl ctl = (CalendarEditingControl)DataGridView.EditingControl;
            object value = GetValue(rowIndex);
            // A cell with no DateTime, such as one on a new row, starts the picker at the current
            // time instead.
            ctl.Value = value is DateTime ? (DateTime)value : DateTime.Now;
        }

        /// <summary>
        /// The grid creates and reuses an editing control of this type for every cell in the
        /// column.
        /// </summary>
        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The Selected flag picks between the selection colours and the normal colours for
            // both the background and the text.
            bool selected = (cellState & DataGridViewElementStates.Selected) != 0;
            using (SolidBrush back = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(back, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // The text is drawn over the freshly filled background and border, centred vertically
            // and left-aligned.
            TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, cellBounds,
                selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>
        /// Minutes with no seconds, so an edit can never change the seconds of a stored value.
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm";
        private bool f_valueChanged;

        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DateTimeFormat;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        /// <summary>
        /// Set true on each picker change; the grid resets it once the value has been committed.
        /// </summary>
        public bool EditingControlValueChanged
        {
            get { return f_valueChanged; }
            set { f_valueChanged = value; }
        }

        public object EditingControlFormattedValue
        {
            // The get formats the value with DateTimeFormat; the set parses with DateTime.Parse
            // under the current culture, which throws on text it cannot read.
            get { return Value.ToString(DateTimeFormat); }
            set { Value = DateTime.Parse((string)value); }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            // False: the picker keeps its place and size when its value changes.
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops the modifiers, so keys such as Shift+Left are still kept
            // by the picker to move between date fields.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    // Any other key goes to the picker only when the grid does not claim it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Mono hands the grid over only after the cell has set the first value
            if (EditingControlDataGridView != null)
            {
                f_valueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
