/*
 * Base class for the WinForms tests of the Athena statistics window. The constructor resets stored
 * user settings, points the database path at a fresh TestLog and selects contest 2. It must run
 * before Start, which creates and shows FormStatistics and pumps messages. The helpers reach the
 * MDI band windows sorted by band, their ZedGraph panes, and a curve's non-public label and data
 * table. xUnit builds a new instance for each test and calls Dispose afterwards, which closes
 * every open form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZedGraph;

namespace Athena.Tests
{
    // Each test starts from a fresh log and Athena's defaults, with this year's contest stored.
    public abstract class AthenaTest : IDisposable
    {
        internal readonly TestLog Log = new TestLog();
        /// <summary>
        /// Settings.Default is one shared instance, so values set here are the same ones the
        /// application sees through Properties.Settings.Default.
        /// </summary>
        internal readonly Properties.Settings Settings = Properties.Settings.Default;
        internal FormStatistics Main;

        protected AthenaTest()
        {
            // as at the first start: nothing stored
            string settingsRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Deletes, with their contents, the folders named Athena.Tests* that sit one level
            // below each folder in local application data, where user-scoped settings of the test
            // host are saved.
            foreach (string stored in Directory.GetDirectories(settingsRoot).SelectMany(d => Directory.GetDirectories(d, "Athena.Tests*")))
            {
                Directory.Delete(stored, true);
            }
            // Reload runs after the delete, so every setting starts from its default before the
            // next three lines override some of them.
            Settings.Reload();
            Settings.Appversion = typeof(FormStatistics).Assembly.GetName().Version.ToString();
            Settings.DatabasePath = Log.Path;
            Settings.SelectedContest = 2;
        }

        internal FormStatistics Start()
        {
            Main = new FormStatistics();
            Main.Show();
            Ui.Pump();
            return Main;
        }

        internal FormBandStat2[] BandForms()
        {
            // Cast throws if any MDI child is not a FormBandStat2. Ordering by band puts the stats
            // window (-2) and the total (-1) ahead of the real bands.
            return Main.MdiChildren.Cast<FormBandStat2>().OrderBy(f => f.band).ToArray();
        }

        internal float[] Bands()
        {
            return BandForms().Select(f => f.band).ToArray();
        }

        internal FormBandStat2 BandForm(float band)
        {
            // Single throws when the band has no window or more than one, so a test fails right
            // here in either case.
            return BandForms().Single(f => f.band == band);
        }

        internal static GraphPane Pane(FormBandStat2 form)
        {
            return Ui.Field<ZedGraphControl>(form, "zedGraphControl1").GraphPane;
        }

        // what a curve shows: its label, and the table it was handed
        internal static string Label(CurveItem curve)
        {
            // Label and Points are not public on CurveItem, so they are read through reflection.
            return (string)typeof(CurveItem).GetProperty("Label", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(curve);
        }

        internal static DataTable Data(CurveItem curve)
        {
            object points = typeof(CurveItem).GetProperty("Points", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(curve);
            // The cast assumes the curve was built on a DataSourcePointList whose source is a
            // DataTable; any other source throws.
            return (DataTable)((DataSourcePointList)points).DataSource;
        }

        internal ToolStripItem ToolButton(string name)
        {
            return Ui.Field<ToolStrip>(Main, "MyToolStrip").Items[name];
        }

        public void Dispose()
        {
            // unsaved goal changes are let go
            Timer answerNo = new Timer { Interval = 50 };
            // Closing a form may show a modal message box. That box's message loop still delivers
            // this timer's ticks, and each tick clicks No on every open box, so unsaved goal
            // changes are dropped instead of blocking the run.
            answerNo.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Ui.Click(box, "No");
                }
            };
            answerNo.Start();
            // ToList takes a copy first, because closing forms changes Application.OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
                form.Dispose();
            }
            // Pumping lets queued close messages and timer ticks run before the timer is disposed.
            Ui.Pump();
            answerNo.Dispose();
        }
    }
}
