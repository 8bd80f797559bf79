using System;
using System.Windows.Forms;

namespace Athena
{
    // Offset between the goal's start and the contest start, to move the goal onto this contest.
    public partial class FormGoalTools : Form
    {
        /// <summary>
        /// A goalStart at DateTimePicker.MaximumDateTime or later falls back to contestStart,
        /// giving a zero offset.
        /// </summary>
        public FormGoalTools(DateTime contestStart, DateTime goalStart)
        {
            InitializeComponent();
            PickerContestStart.Value = contestStart;
            // a goal without rows has no start
            PickerGoalStart.Value = goalStart < DateTimePicker.MaximumDateTime ? goalStart : contestStart;
        }

        public TimeSpan ContestGoalOffset
        {
            // A goal at 14:00 and a contest at 12:00 give minus two hours.
            get { return PickerContestStart.Value - PickerGoalStart.Value; }
        }
    }
}
