/*
 * Drives the scaling dialog from the main tool bar and checks the settings it stores and the axis
 * ranges the band graphs then get. Settings are set before Start, so the dialog and the graphs
 * begin from known values. Invalid manual maxima keep the dialog open without storing anything,
 * while the time range is taken independently of them.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Athena.Tests
{
    public class ScalingTests : AthenaTest
    {
        [Fact]
        public void ManualMaximaFixTheYAxesAndPointValuesTurnOn()
        {
            // These stored maxima must show in the dialog when it opens, and manual mode must
            // apply them to the graphs.
            Settings.YaxisManualBandQSO = 25;
            Settings.YaxisManualTotalAccumQSO = 500;
            Start();
            Ui.Answering(() => ToolButton("tsBtnScaling").PerformClick(), Ui.Dialog<FormScaling>(dialog =>
            {
                Assert.Equal("25", Ui.Field<TextBox>(dialog, "txtBoxMaxQSOBand").Text);
                Assert.True(Ui.Field<RadioButton>(dialog, "rbtnAllBands").Checked);
                Ui.Field<RadioButton>(dialog, "rbtnYaxisManual").Checked = true;
                Ui.Field<CheckBox>(dialog, "chkBoxPointVals").Checked = true;
                Ui.Click(dialog, "OK");
            }));

            Assert.Equal(YaxisScaleModes.manual, Settings.YaxisScaleMode);
            // The band maximum of 25 sets the Y axis of a band window, and the accumulated total
            // of 500 sets the Y2 axis of BandForm(-1).
            Assert.Equal(25, Pane(BandForm(14)).YAxis.Scale.Max);
            Assert.Equal(500, Pane(BandForm(-1)).Y2Axis.Scale.Max);
            Assert.True(Ui.Field<ZedGraphControl>(BandForm(7), "zedGraphControl1").IsShowPointValues);
        }

        [Fact]
        public void ManualYRefusesZeroOrAWordAndKeepsTheDialogOpen()
        {
            Start();
            // The same dialog is answered three times. Answering only passes if each OK with a bad
            // value, first "0" and then "many", leaves the dialog on top for the next answer.
            Ui.Answering(() => ToolButton("tsBtnScaling").PerformClick(),
                Ui.Dialog<FormScaling>(dialog =>
                {
                    Ui.Field<RadioButton>(dialog, "rbtnYaxisManual").Checked = true;
                    Ui.Field<TextBox>(dialog, "txtBoxMaxQSOBand").Text = "0";
                    Ui.Click(dialog, "OK");
                }),
                Ui.Dialog<FormScaling>(dialog =>
                {
                    TextBox box = Ui.Field<TextBox>(dialog, "txtBoxMaxQSOBand");
                    // The refused value is flagged on its text box through the error provider.
                    Assert.NotEqual("", Ui.Field<ErrorProvider>(dialog, "errorProvider").GetError(box));
                    box.Text = "many";
                    Ui.Click(dialog, "OK");
                }),
                Ui.Dialog<FormScaling>(dialog => Ui.Click(dialog, "Cancel")));

            // Cancel after the refusals leaves the Y mode on auto and the stored band maximum at
            // 100.
            Assert.Equal(YaxisScaleModes.auto, Settings.YaxisScaleMode);
            Assert.Equal(100, Settings.YaxisManualBandQSO);

            // with Y on Auto, OK takes the manual time range even if a maximum is wrong
            DateTime start = new DateTime(2026, 10, 24, 1, 0, 0);
            Ui.Answering(() => ToolButton("tsBtnScaling").PerformClick(), Ui.Dialog<FormScaling>(dialog =>
            {
                Ui.Field<TextBox>(dialog, "txtBoxMaxQSOBand").Text = "0";
                Ui.Field<RadioButton>(dialog, "rbtnManualDateTime").Checked = true;
                Ui.Field<DateTimePicker>(dialog, "PickerStartDateTime").Value = start;
                Ui.Field<DateTimePicker>(dialog, "PickerEndDateTime").Value = start.AddHours(6);
                Ui.Click(dialog, "OK");
            }));
            // The refused "0" is not stored, but the manual start is stored and becomes the X axis
            // minimum, as an OLE Automation date.
            Assert.Equal(100, Settings.YaxisManualBandQSO);
            Assert.Equal(start, Settings.XaxisManualStartDateTime);
            Assert.Equal(start.ToOADate(), Pane(BandForm(14)).XAxis.Scale.Min);
        }

        [Fact]
        public void EachXModeSetsTheTimeRange()
        {
            Settings.XaxisManualStartDateTime = new DateTime(2026, 10, 23, 22, 0, 0);
            Settings.XaxisManualEndDateTime = new DateTime(2026, 10, 24, 4, 0, 0);
            Start();
            // range sets the X mode directly and flips the graph type between index 0 and 1. The
            // flip is a change on every call, so the graphs are redrawn with the new mode before
            // the axis is read.
            Func<XaxisScaleModes, float, double[]> range = (mode, band) =>
            {
                Settings.XaxisScaleMode = mode;
                ToolStripComboBox graphType = Ui.Field<ToolStripComboBox>(Main, "tsCbxGraphType");
                graphType.SelectedIndex = 1 - graphType.SelectedIndex;
                Scale scale = Pane(BandForm(band)).XAxis.Scale;
                return new[] { scale.Min, scale.Max };
            };
            // at converts a day and hour in October 2026 to the OLE Automation date that
            // ZedGraph's Scale.Min and Max hold.
            Func<int, int, double> at = (day, hour) => new DateTime(2026, 10, day, hour, 0, 0).ToOADate();

            // 3.5 MHz has QSOs in the hour from 01:00 only; a range under six hours grows to seven
            Assert.Equal(new[] { at(24, 1), at(24, 8) }, range(XaxisScaleModes.thisband, 3.5f));
            // With all bands, the QSOs run from 00:10 to 02:05, so the range starts at 00:00 and
            // is widened to seven hours, ending at 07:00. The full-day modes run midnight to
            // midnight, and manual uses the stored 22:00 to 04:00.
            Assert.Equal(new[] { at(24, 0), at(24, 7) }, range(XaxisScaleModes.allbands, 3.5f));
            Assert.Equal(new[] { at(24, 0), at(25, 0) }, range(XaxisScaleModes.thisbandfullday, 3.5f));
            Assert.Equal(new[] { at(24, 0), at(25, 0) }, range(XaxisScaleModes.allbandsfullday, 7f));
            Assert.Equal(new[] { at(23, 22), at(24, 4) }, range(XaxisScaleModes.manual, 3.5f));
        }
    }
}
