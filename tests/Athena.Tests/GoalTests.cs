/*
 * Exercises the goal editor end to end. Each test writes a small goal XML with WriteGoal, then
 * either points the goal file setting at it and opens FormGoal directly, or clicks the main
 * window's goal button. It then drives menus, grids and dialogs through Ui. Field, Call and Menu
 * reach private controls and handlers by their field names, so a renamed control in FormGoal fails
 * here at run time rather than at compile time. Dialogs must appear in the order given to
 * Ui.Answering, which fails if any answer goes unused.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Athena.Tests
{
    public class GoalTests : AthenaTest
    {
        /// <summary>
        /// GoalStart equals the earlier contest's start in the log, and ContestStart the later one.
        /// They are 364 days apart, so a row's date shows whether the offset tool moved it.
        /// </summary>
        private static readonly DateTime GoalStart = new DateTime(2025, 10, 25);
        private static readonly DateTime ContestStart = new DateTime(2026, 10, 24);

        // A goal file as FormGoal saves it: 7 and 14 MHz in the first hour, 21 MHz in the second,
        // and a hand-made total that is not the sum of the bands.
        private string WriteGoal()
        {
            // Rows.Add fills columns in schema order: date_time, count and bnd, then mult and
            // sumofpoints, then one further column. Test 174 confirms date_time, count and bnd,
            // and the totals checked in AutoTotals confirm mult and sumofpoints.
            DataSet goal = new DataSet();
            FormGoal.FillSchemaGoalDataset(goal);
            goal.Tables["goal_byband"].Rows.Add(GoalStart, 1, 7f, 1, 3, 3);
            goal.Tables["goal_byband"].Rows.Add(GoalStart, 1, 14f, 0, 3, 0);
            goal.Tables["goal_byband"].Rows.Add(GoalStart.AddHours(1), 1, 21f, 1, 3, 3);
            goal.Tables["goal_total"].Rows.Add(GoalStart, 10, 5, 30, 150);
            // The goal file goes in the log's own directory, so it is removed along with the rest
            // of that test's files.
            string file = Path.Combine(Path.GetDirectoryName(Log.Path), "goal.xml");
            // WriteSchema stores the column types with the data, so reading the file back gives
            // DateTime and float values rather than strings, which the typed assertions below
            // compare against.
            goal.WriteXml(file, XmlWriteMode.WriteSchema);
            return file;
        }

        private FormGoal OpenGoalEditor()
        {
            // The editor is expected to load the file named in GoalFileName when it is built.
            // CancelInTheContestChoiceKeepsTheGoal checks this through the three band rows and the
            // hand-made total of 10.
            Settings.GoalFileName = WriteGoal();
            FormGoal editor = new FormGoal(ContestStart);
            editor.Show();
            // Pumping lets the newly shown form finish loading and binding before a test reads its
            // grids or its data set.
            Ui.Pump();
            return editor;
        }

        private static DataTable Table(FormGoal editor, string name)
        {
            // f_GoalDataSet is the editor's private data set. Both grids are bound to its tables,
            // so asserting on the tables checks what the grids commit.
            return Ui.Field<DataSet>(editor, "f_GoalDataSet").Tables[name];
        }

        private static void Menu(FormGoal editor, string item)
        {
            Ui.Field<ToolStripMenuItem>(editor, item).PerformClick();
        }

        private static string[] Rows(DataTable table)
        {
            // Joining count, mult and sumofpoints into one string per row lets a single assertion
            // compare whole total rows in order.
            return table.Rows.Cast<DataRow>().Select(r => r["count"] + "|" + r["mult"] + "|" + r["sumofpoints"]).ToArray();
        }

        // Both tables hold only real rows, and each grid shows all of its rows (the by-band grid those of the chosen band).
        private static void AssertGridsShowTheGoal(FormGoal editor)
        {
            DataTable byBand = Table(editor, "goal_byband");
            DataTable total = Table(editor, "goal_total");
            // A new row left untouched must not linger in the tables with an empty date or band.
            Assert.DoesNotContain(byBand.Rows.Cast<DataRow>(), r => r.IsNull("date_time") || r.IsNull("bnd"));
            Assert.DoesNotContain(total.Rows.Cast<DataRow>(), r => r.IsNull("date_time"));
            string band = Ui.Field<BandComboBox>(editor, "comboBandBold").SelectedItem.ToString();
            // The +1 is the grid's empty new row at the bottom. The by-band grid must show exactly
            // the table rows of the band picked in comboBandBold.
            Assert.Equal(byBand.Rows.Cast<DataRow>().Count(r => r["bnd"].ToString() == band) + 1, Ui.Field<DataGridView>(editor, "dgvByBand").Rows.Count);
            Assert.Equal(total.Rows.Count + 1, Ui.Field<DataGridView>(editor, "dgvByTotal").Rows.Count);
        }

        // The user types value into a cell and moves on to another row.
        private static void Type(DataGridView grid, int row, int column, string value, int nextRow)
        {
            // BeginEdit must succeed or the cell is read-only. Moving CurrentCell to another row
            // then commits the edit and ends the row, which is what pushes a typed new row into
            // the bound table.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = value;
            grid.CurrentCell = grid.Rows[nextRow].Cells[column];
        }

        [Fact]
        public void GoalButtonOpensEditorThatTakesAnEarlierContestFromALog()
        {
            Start();
            // The answers run in order: the editor, the open-file dialog given the log, the
            // contest chooser, and then the same editor again once the chooser has closed.
            Ui.Answering(() => ToolButton("tsbtnGoal").PerformClick(),
                Ui.Dialog<FormGoal>(editor => Menu(editor, "openToolStripMenuItem")),
                Ui.FileDialog(Log.Path),
                Ui.Dialog<FormGoalLoadFromDB>(choice =>
                {
                    ComboBox contests = Ui.Field<ComboBox>(choice, "cbxContest");
                    // The chooser lists contests newest first, so index 1 is the earlier contest,
                    // whose date matches GoalStart.
                    Assert.Equal(new[] { "2026-10-24 CQWW", "2025-10-25 CQWW" }, contests.Items.Cast<DataRowView>().Select(r => (string)r["DateAndName"]));
                    contests.SelectedIndex = 1;
                    Ui.Click(choice, "OK");
                }),
                Ui.Dialog<FormGoal>(editor =>
                {
                    BandComboBox bands = Ui.Field<BandComboBox>(editor, "comboBandBold");
                    // The three bands that have QSOs in the chosen contest come first and are
                    // bold. They are followed by the remaining band list.
                    Assert.Equal(new[] { "7", "14", "21", "0.136" }, bands.Items.Cast<string>().Take(4));
                    Assert.Equal(3, bands.fontStyleList.Count(style => style == System.Drawing.FontStyle.Bold));
                    DataGridView byBand = Ui.Field<DataGridView>(editor, "dgvByBand");
                    // Index 2 is 21 MHz, and the by-band grid then shows only the single 21 MHz
                    // row.
                    bands.SelectedIndex = 2;
                    Assert.Equal(new object[] { 21f }, byBand.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).Where(v => v != null && v != DBNull.Value));
                    // The totals are rebuilt per hour from the earlier contest's QSOs: 00:05 and
                    // 00:35 give 2 in the first hour, and 01:10 gives 1 in the second.
                    Assert.Equal(new[] { 2, 1 }, Table(editor, "goal_total").Rows.Cast<DataRow>().Select(r => (int)r["count"]));
                    AssertGridsShowTheGoal(editor);
                    editor.Close();
                }));
        }

        [Fact]
        public void CancelInTheContestChoiceKeepsTheGoal()
        {
            FormGoal editor = OpenGoalEditor();
            FormGoalLoadFromDB loader = null;
            Ui.Answering(() => Menu(editor, "openToolStripMenuItem"),
                Ui.FileDialog(Log.Path),
                Ui.Dialog<FormGoalLoadFromDB>(choice =>
                {
                    loader = choice;
                    Ui.Click(choice, "Cancel");
                }));
            // Cancel disposes the chooser and leaves the loaded goal as it was: three band rows
            // and the hand-made total of 10.
            Assert.True(loader.IsDisposed);
            Assert.Equal(3, Table(editor, "goal_byband").Rows.Count);
            Assert.Equal(10, Table(editor, "goal_total").Rows[0]["count"]);
        }

        [Fact]
        public void DateEditsInADatePicker()
        {
            FormGoal editor = OpenGoalEditor();
            DataGridView grid = Ui.Field<DataGridView>(editor, "dgvByBand");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Assert.True(grid.BeginEdit(true));
            DateTimePicker picker = Assert.IsAssignableFrom<DateTimePicker>(grid.EditingControl);
            Assert.Equal(GoalStart, picker.Value);
            // The date cell edits through a DateTimePicker in the given custom format, and the
            // picked value reaches the table when the edit ends.
            Assert.Equal("yyyy-MM-dd HH:mm", picker.CustomFormat);
            picker.Value = GoalStart.AddMinutes(30);
            grid.EndEdit();
            Assert.Equal(GoalStart.AddMinutes(30), Table(editor, "goal_byband").Rows[0]["date_time"]);
        }

        [Fact]
        public void AutoTotalsAsksThenRebuildsTheTotalsFromTheBands()
        {
            FormGoal editor = OpenGoalEditor();
            CheckBox autoTotals = Ui.Field<CheckBox>(editor, "chkbxAutoTotal");
            // Calling the protected OnClick acts as a user click. Answering No in the Totals
            // question leaves the box unchecked and the hand-made total untouched.
            Ui.Answering(() => Ui.Call(autoTotals, "OnClick", EventArgs.Empty), Ui.MessageBox("Totals", "No"));
            Assert.False(autoTotals.Checked);
            Assert.Equal(10, Table(editor, "goal_total").Rows[0]["count"]);

            Ui.Answering(() => Ui.Call(autoTotals, "OnClick", EventArgs.Empty), Ui.MessageBox("Totals", "Yes"));
            // After Yes, the totals grid becomes read-only and is rebuilt from the band rows. The
            // first hour gives count 1+1=2, mult 1+0=1 and sumofpoints 3+3=6; the second hour
            // gives 1|1|3.
            Assert.True(Ui.Field<DataGridView>(editor, "dgvByTotal").ReadOnly);
            Assert.Equal(new[] { "2|1|6", "1|1|3" }, Rows(Table(editor, "goal_total")));

            // 7 MHz: 4 QSOs in the first hour, then its row deleted
            DataGridView byBand = Ui.Field<DataGridView>(editor, "dgvByBand");
            // Row 0 of the grid is the 7 MHz row. Raising its count from 1 to 4 makes the first
            // hour's total 4+1=5.
            Type(byBand, 0, 2, "4", byBand.NewRowIndex);
            Assert.Equal(new[] { "5|1|6", "1|1|3" }, Rows(Table(editor, "goal_total")));
            byBand.CurrentCell = byBand.Rows[0].Cells[2];
            byBand.Rows[0].Selected = true;
            // Delete goes through the grid's private key handling, as a key press would. The row
            // is removed, and only the 14 MHz row (1|0|3) is left in the first hour.
            Ui.Call(byBand, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
            Ui.Pump();
            Assert.Equal(new[] { "1|0|3", "1|1|3" }, Rows(Table(editor, "goal_total")));
        }

        [Fact]
        public void TypedNewRowTakesTheDefaultsAndAnUntouchedOneIsDropped()
        {
            FormGoal editor = OpenGoalEditor();
            AssertGridsShowTheGoal(editor);
            DataGridView byBand = Ui.Field<DataGridView>(editor, "dgvByBand");
            // Entering the new row and leaving it without typing must add nothing, so the table
            // keeps its three rows.
            byBand.CurrentCell = byBand.Rows[byBand.NewRowIndex].Cells[2];
            byBand.CurrentCell = byBand.Rows[0].Cells[2];
            Assert.Equal(3, Table(editor, "goal_byband").Rows.Count);
            AssertGridsShowTheGoal(editor);

            // 7 MHz is chosen: the new row is on 7 MHz, an hour after the row above
            Type(byBand, byBand.NewRowIndex, 2, "5", 0);
            DataRow added = Table(editor, "goal_byband").Rows[3];
            // The new row takes the chosen band (7), a time one hour after the 7 MHz row at
            // GoalStart, the typed count of 5, and zeros in the two columns after the band.
            Assert.Equal(new object[] { GoalStart.AddHours(1), 5, 7f, 0d, 0d }, added.ItemArray.Take(5));
            AssertGridsShowTheGoal(editor);

            DataGridView total = Ui.Field<DataGridView>(editor, "dgvByTotal");
            Type(total, total.NewRowIndex, 1, "8", 0);
            // A typed total row likewise takes a time one hour after the row above, the typed
            // count, and zeros.
            Assert.Equal(new object[] { GoalStart.AddHours(1), 8, 0d, 0d }, Table(editor, "goal_total").Rows[1].ItemArray.Take(4));
            AssertGridsShowTheGoal(editor);
        }

        [Fact]
        public void OffsetMovesEveryRowToTheContestStart()
        {
            FormGoal editor = OpenGoalEditor();
            // The tools dialog opens with the goal's earliest date and the contest start. OK
            // shifts every row by the 364 days between them, so the 01:00 row lands at
            // ContestStart plus one hour.
            Ui.Answering(() => Menu(editor, "offsetDateTimeToolStripMenuItem"), Ui.Dialog<FormGoalTools>(tools =>
            {
                Assert.Equal(GoalStart, Ui.Field<DateTimePicker>(tools, "PickerGoalStart").Value);
                Assert.Equal(ContestStart, Ui.Field<DateTimePicker>(tools, "PickerContestStart").Value);
                Ui.Click(tools, "OK");
            }));
            Assert.Equal(new[] { ContestStart, ContestStart, ContestStart.AddHours(1) },
                Table(editor, "goal_byband").Rows.Cast<DataRow>().Select(r => (DateTime)r["date_time"]));
            Assert.Equal(ContestStart, Table(editor, "goal_total").Rows[0]["date_time"]);
        }

        [Fact]
        public void SaveAsWritesXmlAndNewAndClosingAskToSaveChanges()
        {
            FormGoal editor = OpenGoalEditor();
            string file = Path.Combine(Path.GetDirectoryName(Log.Path), "saved.xml");
            // Save As retitles the editor with the file name and makes it the stored goal file.
            Ui.Answering(() => Menu(editor, "saveAsToolStripMenuItem"), Ui.FileDialog(file));
            Assert.Equal(file, editor.Text);
            Assert.Equal(file, Settings.GoalFileName);

            // The edit marks the goal as changed, so New asks first. Cancel keeps the three rows;
            // No discards them and leaves an empty untitled goal.
            Table(editor, "goal_byband").Rows[0]["count"] = 5;
            Ui.Answering(() => Menu(editor, "newToolStripMenuItem"), Ui.MessageBox("Athena", "Cancel"));
            Assert.Equal(3, Table(editor, "goal_byband").Rows.Count);
            Ui.Answering(() => Menu(editor, "newToolStripMenuItem"), Ui.MessageBox("Athena", "No"));
            Assert.Equal("untitled.xml", editor.Text);
            Assert.Empty(Table(editor, "goal_byband").Rows);

            Ui.Answering(() => Menu(editor, "openToolStripMenuItem"), Ui.FileDialog(file));
            // Reopening the saved file brings back counts of 1 for every row, because the change
            // to 5 was made after saving.
            Assert.Equal(new object[] { 1, 1, 1 }, Table(editor, "goal_byband").Rows.Cast<DataRow>().Select(r => r["count"]));

            // Closing must raise the Athena question, or Answering fails. Cancel keeps the editor
            // visible.
            Ui.Answering(() => editor.Close(), Ui.MessageBox("Athena", "Cancel"));
            Assert.True(editor.Visible);
        }

        [Fact]
        public void ShowGoalItemsDrawTheGoalInTheBandWindows()
        {
            // The goal file is set before Start, so the main window reads it from the first load.
            Settings.GoalFileName = WriteGoal();
            Start();
            // Each toggle opens the editor from the tool bar, flips the accumulated-goal menu item
            // and closes the editor, answering No to the Athena question that closing raises.
            Action toggleAccumulatedGoal = () => Ui.Answering(() => ToolButton("tsbtnGoal").PerformClick(),
                Ui.Dialog<FormGoal>(editor =>
                {
                    Menu(editor, "showAccumulatedGoalToolStripMenuItem");
                    editor.Close();
                }),
                Ui.MessageBox("Athena", "No"));

            toggleAccumulatedGoal();
            Assert.True(Settings.GoalAccum);
            // While the accumulated goal is shown, the goal's 21 MHz band gets a button and a band
            // window. Hiding it removes them along with the goal curve.
            Assert.NotNull(ToolButton("21"));
            Assert.Contains(21f, Bands());
            Assert.Contains(Pane(BandForm(7)).CurveList, curve => Label(curve) == "goal accumulated");

            toggleAccumulatedGoal();
            Assert.False(Settings.GoalAccum);
            Assert.Null(ToolButton("21"));
            Assert.DoesNotContain(Pane(BandForm(7)).CurveList, curve => Label(curve) == "goal accumulated");
        }

        [Fact]
        public void PrintSaysItIsNotImplementedYet()
        {
            FormGoal editor = OpenGoalEditor();
            // Print only shows an Athena Print message. Answering fails if that message never
            // appears.
            Ui.Answering(() => Menu(editor, "printToolStripMenuItem"), Ui.MessageBox("Athena Print", "OK"));
        }

        [Fact]
        public void GoalFromAnS3dbLogNeedsNoOleDb()
        {
            // With no goal connection and the .s3db log as the goal file, listing contests must
            // leave the connection null and still return both of the log's contests.
            DbAccess.DbGoalConnection = null;
            DbAccess.DbGoalFileName = Log.Path;
            Assert.Null(DbAccess.DbGoalConnection);
            Assert.Equal(2, DbAccess.GetDbGoalContestList().Rows.Count);
        }
    }
}
