/*
 * Checks the main window's start-up paths: a first start with no stored database, opening a log,
 * settings that survive a close and restart, and the about box. Settings are changed before Start,
 * so each test begins the window from a chosen state.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Athena.Tests
{
    public class StartTests : AthenaTest
    {
        [Fact]
        public void WithoutStoredDatabaseShowsFirstUseMessage()
        {
            // An empty database path counts as none stored. The Information message must appear,
            // the contest list stays disabled and no band windows open.
            Settings.DatabasePath = "";
            Ui.Answering(() => Start(), Ui.MessageBox("Information", "OK"));
            Assert.False(Ui.Field<ToolStripComboBox>(Main, "tsCbxContestList").Enabled);
            Assert.Empty(BandForms());
            // a placement never stored leaves the window as designed
            Assert.Equal(FormStartPosition.WindowsDefaultLocation, Main.StartPosition);
        }

        [Fact]
        public void OpenTakesLogAndShowsNewestContest()
        {
            Settings.DatabasePath = "";
            Ui.Answering(() => Start(), Ui.MessageBox("Information", "OK"));
            // Opening the log titles the window with its path, picks the newest contest and stores
            // the path. It shows band -1 plus the contest's 3.5, 7 and 14 MHz.
            Ui.Answering(() => ToolButton("tsbtnOpen").PerformClick(), Ui.FileDialog(Log.Path));

            Assert.Equal(Log.Path, Main.Text);
            Assert.Equal("2026-10-24 CQWW", Ui.Field<ToolStripComboBox>(Main, "tsCbxContestList").Text);
            Assert.Equal(new[] { -1f, 3.5f, 7f, 14f }, Bands());
            Assert.All(new[] { "-1", "3.5", "7", "14" }, name => Assert.NotNull(ToolButton(name)));
            Assert.Equal(Log.Path, Settings.DatabasePath);
        }

        [Fact]
        public void ClosingStoresSettingsThatTheNextStartRestores()
        {
            // Contest index 1 is the earlier contest, whose bands are 7, 14 and 21 MHz.
            Settings.SelectedContest = 1;
            Start();
            Main.Bounds = new Rectangle(30, 40, 900, 600);
            Ui.Pump();
            // Closing stores the window bounds and the contest choice. Reload reads them back as
            // the next run would.
            Main.Close();
            Settings.Reload();

            Start();
            Assert.Equal(Log.Path, Main.Text);
            Assert.Equal("2025-10-25 CQWW", Ui.Field<ToolStripComboBox>(Main, "tsCbxContestList").Text);
            Assert.Equal(new[] { -1f, 7f, 14f, 21f }, Bands());
            Assert.Equal(new Rectangle(30, 40, 900, 600), Main.Bounds);
            // settings still at their defaults are read back as such
            Properties.Settings stored = new Properties.Settings();
            Assert.Equal(new System.DateTime(2000, 1, 1), stored.XaxisManualStartDateTime);
            Assert.Equal(XaxisScaleModes.allbands, stored.XaxisScaleMode);
        }

        [Fact]
        public void HelpShowsAboutBoxThatOkCloses()
        {
            Start();
            string text = null;
            Ui.Answering(() => ToolButton("helpToolStripButton").PerformClick(), Ui.Dialog<AboutBox1>(about =>
            {
                text = string.Join("|", Ui.All(about).Select(c => c.Text));
                Ui.Click(about, "OK");
            }));
            Assert.Contains("Athena|Version 1.0.0.0|Copyright", text);
            Assert.Contains("N1MM Logger+", text);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is AboutBox1);
        }
    }
}
