/*
 * Tests that drive FormStatistics the way a user would: through toolbar buttons, combo boxes, the
 * status strip and private controls reached with the Ui helpers. Each test calls Start and then
 * checks the MDI band windows, where -1 is the total of all bands and -2 the statistics grid,
 * along with their chart panes and the data tables behind the curves. The base class gives every
 * test a fresh log and default settings and closes all windows afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Athena.Tests
{
    public class BandWindowTests : AthenaTest
    {
        [Fact]
        public void StartShowsBandWindowsAndTotalTiledVertically()
        {
            Start();
            FormBandStat2[] forms = BandForms();
            Assert.Equal(new[] { -1f, 3.5f, 7f, 14f }, Bands());
            // One shared Top and four different Lefts means the windows stand side by side in
            // columns.
            Assert.Single(forms.Select(f => f.Top).Distinct());
            Assert.Equal(4, forms.Select(f => f.Left).Distinct().Count());

            GraphPane pane = Pane(BandForm(14));
            Assert.Equal("2026-10-24 CQWW   14 MHz : QSO", pane.Title.Text);
            DataTable hours = Data(pane.CurveList.Single(c => Label(c) == "QSO"));
            // Hourly totals 2, 1, 1 give the running sums 2, 2+1=3 and 3+1=4 in total_acc.
            Assert.Equal(new[] { 2, 1, 1 }, hours.Rows.Cast<DataRow>().Select(r => (int)r["total"]));
            Assert.Equal(new[] { 2, 3, 4 }, hours.Rows.Cast<DataRow>().Select(r => (int)r["total_acc"]));
        }

        [Fact]
        public void StatsShowsEachBandAndTheTotal()
        {
            Start();
            ToolButton("-2").PerformClick();
            Ui.Pump();
            FormBandStat2 stats = BandForm(-2);
            DataGridView grid = Ui.Field<DataGridView>(stats, "dataGridView1");

            string[] rows = grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
            // Cells are joined with "|", and the trailing spaces are part of the expected text.
            // The last value is the third times the second: 12×2=24 for 14 MHz. In Total the first
            // three values are summed over the bands (1+1+4=6, 1+1+2=4, 2+1+12=15), and the last
            // is 15×4=60.
            Assert.Equal(new[] { "3.5|1|1|2 |2 ", "7|1|1|1 |1 ", "14|4|2|12 |24 ", "Total|6|4|15 |60 " }, rows);
            Assert.True(grid.Rows[3].DefaultCellStyle.Font.Bold);
            // One more mult adds the 15 points once more, and 15 is 25% of the total score of 60.
            Assert.StartsWith("1 MULT will add 15 (25%) to score", Ui.Field<TextBox>(stats, "textBox1").Text);
        }

        [Fact]
        public void BandButtonsShowAndInvertWindowsAndAllBandsReopensThem()
        {
            Start();
            BandForm(7).Close();
            Ui.Pump();
            Assert.Equal(new[] { -1f, 3.5f, 14f }, Bands());

            // The 7 MHz window closed above is open again after two clicks on its button.
            ToolButton("7").PerformClick();
            ToolButton("7").PerformClick();
            Ui.Pump();
            Assert.Equal(new[] { -1f, 3.5f, 7f, 14f }, Bands());

            // Shift and a click inverts the band
            MDIbandForms mdiBandForms = Ui.Field<MDIbandForms>(Main, "mdiBandForms");
            // The first call closes the open 14 MHz window and the second brings it back, as the
            // following asserts check.
            Action shiftClick14 = () => mdiBandForms.DisplayMDIBand(Main, false, 14f, "qso",
                Ui.Field<DataTable>(Main, "dtLog"), Ui.Field<DataTable>(Main, "dtTotalLog"), false, null, "CQWW");
            shiftClick14();
            Ui.Pump();
            Assert.Equal(new[] { -1f, 3.5f, 7f }, Bands());
            shiftClick14();
            Ui.Pump();
            // After being reopened the window is only checked for presence, not for its place
            // among the others.
            Assert.Contains(14f, Bands());

            BandForm(-1).Close();
            BandForm(3.5f).Close();
            Ui.Pump();
            ToolButton("All").PerformClick();
            Ui.Pump();
            Assert.Equal(new[] { -1f, 3.5f, 7f, 14f }, Bands());
        }

        [Fact]
        public void GraphTypeAndOpDataRedrawEveryWindow()
        {
            Start();
            // Setting SelectedIndex alone is enough for every window to redraw; index 3 gives the
            // points-times-mults graph.
            Ui.Field<ToolStripComboBox>(Main, "tsCbxGraphType").SelectedIndex = 3;
            Assert.All(BandForms(), f => Assert.Equal("Points*Mults per hour", Pane(f).YAxis.Title.Text));
            DataTable score = Data(Pane(BandForm(-1)).CurveList.Single(c => Label(c) == "Score accumulated"));
            // The last accumulated score matches the 60 shown in the Total row of the statistics
            // grid.
            Assert.Equal(60, score.Rows.Cast<DataRow>().Last()["total_acc"]);

            // OnClick is invoked directly so the operator box is toggled as by a click. After
            // that, each operator gets its own bar curve and the bars are stacked.
            Ui.Call(Ui.Field<CheckBox>(Main, "cbxOp"), "OnClick", EventArgs.Empty);
            GraphPane pane = Pane(BandForm(14));
            Assert.Equal(BarType.Stack, pane.BarSettings.Type);
            Assert.Equal(new[] { "PA1ABC", "PA2XYZ" }, pane.CurveList.OfType<BarItem>().Select(Label));

            // the total of all bands: one row an hour for each operator
            DataRow[] firstHour = Ui.Field<DataTable>(Main, "dtTotalLog").Select("date_time = #10/24/2026 00:00#", "operator");
            // Each string holds operator, count, sumofpoints and mult in that order.
            Assert.Equal(new[] { "PA1ABC 2 4 2", "PA2XYZ 1 3 0" }, firstHour.Select(r => string.Join(" ", r["operator"], r["count"], r["sumofpoints"], r["mult"])));
        }

        [Fact]
        public void LayoutListTilesOrCascadesTheWindows()
        {
            Start();
            ToolStripComboBox layout = Ui.Field<ToolStripComboBox>(Main, "tsCbxLayout");
            // Index 1 gives one Left and four Tops (windows stacked one above another); index 2
            // gives four of each, so the windows are staggered.
            layout.SelectedIndex = 1;
            Assert.Single(BandForms().Select(f => f.Left).Distinct());
            Assert.Equal(4, BandForms().Select(f => f.Top).Distinct().Count());

            layout.SelectedIndex = 2;
            Assert.Equal(4, BandForms().Select(f => f.Left).Distinct().Count());
            Assert.Equal(4, BandForms().Select(f => f.Top).Distinct().Count());
        }

        [Fact]
        public void OtherContestShowsItsBands()
        {
            Start();
            ToolStripComboBox contests = Ui.Field<ToolStripComboBox>(Main, "tsCbxContestList");
            // Setting the index is followed by a direct call to the control's OnDropDownClosed,
            // and only then is the other contest's log shown.
            contests.SelectedIndex = 1;
            Ui.Call(contests.Control, "OnDropDownClosed", EventArgs.Empty);
            Ui.Pump();

            Assert.Equal(new[] { -1f, 7f, 14f, 21f }, Bands());
            Assert.Equal("2025-10-25 CQWW , Band: 21", BandForm(21).Text);
            // That contest has no 3.5 MHz contacts, so no toolbar button exists for that band.
            Assert.Null(ToolButton("3.5"));
            Assert.Equal(1, Settings.SelectedContest);
        }

        [Fact]
        public void UpdateNowAndProgressBarRereadTheLog()
        {
            Start();
            // The new contact on band 21 appears only after the status strip's split button is
            // clicked, which adds a 21 button.
            Log.AddQso(2, "2026-10-24 02:30:00", 21, "PA1ABC", 3, 1, 0);
            ((ToolStripSplitButton)Ui.Field<StatusStrip>(Main, "statusStrip1").Items["toolStripSplitButton1"]).PerformButtonClick();
            Assert.NotNull(ToolButton("21"));

            Log.AddQso(2, "2026-10-24 03:30:00", 7, "PA1ABC", 3, 1, 0);
            Ui.Field<ToolStripProgressBar>(Main, "toolStripProgressBar1").PerformClick();
            DataTable total = Data(Pane(BandForm(-1)).CurveList.Single(c => Label(c) == "QSO accumulated"));
            // The total count was 6 at start; with the two contacts added it becomes 8.
            Assert.Equal(8, total.Rows.Cast<DataRow>().Last()["total_acc"]);
        }

        [Fact]
        public void UpdateIntervalSetsTheProgressPaceAndManualStopsIt()
        {
            Start();
            ToolStripComboBox interval = Ui.Field<ToolStripComboBox>(Main, "tsCbxUpdateTime");
            ToolStripProgressBar progress = Ui.Field<ToolStripProgressBar>(Main, "toolStripProgressBar1");
            Timer timer = Ui.Field<Timer>(Main, "timer1");

            // Index 1 sets the progress maximum to 100 and runs the timer every 3000 ms; index 5
            // switches the timer off.
            interval.SelectedIndex = 1;
            Assert.Equal(100, progress.Maximum);
            Assert.True(timer.Enabled);
            Assert.Equal(3000, timer.Interval);

            interval.SelectedIndex = 5;
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void ContextMenuLeavesOutSetDefaultScaleAndPointsToScaling()
        {
            Start();
            ZedGraphControl chart = Ui.Field<ZedGraphControl>(BandForm(14), "zedGraphControl1");
            ContextMenuStrip menu = null;
            chart.ContextMenuBuilder += (sender, menuStrip, mousePt, objState) => menu = menuStrip;
            // A right-button mouse-up at (60, 60) makes the chart build its context menu, which
            // the handler above captures.
            Ui.Call(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 60, 60, 0));

            Assert.DoesNotContain(menu.Items.Cast<ToolStripItem>(), item => (string)item.Tag == "set_default");
            Assert.Equal("For display scaling: select Main menu \"Scaling\" button", menu.Items.Cast<ToolStripItem>().Last().Text);
            // The captured menu is closed so it does not stay open past the test.
            menu.Close();
        }
    }
}
