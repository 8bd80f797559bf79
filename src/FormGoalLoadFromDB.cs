/*
 * Offers the contests stored in a goal database file and, on OK, loads one of them as a goal.
 * GoalDBFileName must be set before the form loads, because Load titles the form with it and fills
 * the list from it through DbAccess's shared file name. On OK, a fresh DataSet gets the goal
 * schema and then its by-band and total tables for the chosen contest. Callers read GoalDs after
 * an OK result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Athena
{
    // Takes a goal from a contest of an earlier log (.s3db or .mdb).
    public partial class FormGoalLoadFromDB : Form
    {
        /// <summary>
        /// Stays null until OK is pressed.
        /// </summary>
        private DataSet f_GoalDs;

        public FormGoalLoadFromDB()
        {
            InitializeComponent();
        }

        public string GoalDBFileName
        {
            get { return DbAccess.DbGoalFileName; }
            set { DbAccess.DbGoalFileName = value; }
        }

        public DataSet GoalDs
        {
            get { return f_GoalDs; }
        }

        private void FormGoalLoadFromDB_Load(object sender, EventArgs e)
        {
            this.Text = GoalDBFileName;
            cbxContest.DataSource = DbAccess.GetDbGoalContestList();
            cbxContest.DisplayMember = "DateAndName";
            cbxContest.ValueMember = "ContestNr";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedValue holds ContestNr through ValueMember; with no contest listed it is
            // null, and Convert.ToInt32 then gives 0.
            int contestNr = Convert.ToInt32(cbxContest.SelectedValue);
            f_GoalDs = new DataSet();
            // The schema must come first, because it creates the goal_byband and goal_total tables
            // that the two fills below look up by name.
            FormGoal.FillSchemaGoalDataset(f_GoalDs);
            DbAccess.GetGoalTableByBand(f_GoalDs.Tables["goal_byband"], contestNr);
            DbAccess.GetGoalTableTotal(f_GoalDs.Tables["goal_total"], contestNr);
            this.DialogResult = DialogResult.OK;
        }
    }
}
