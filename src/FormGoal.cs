/*
 * Edits a contest goal plan held in one DataSet with a per-band table and an all-bands total
 * table, shown in two grids through binding sources, and keeps the file name and two display
 * switches in application settings. On load it builds the schema, reads the stored settings, binds
 * the grids and then fills the data from the stored XML file; the band combo box is refilled last
 * and its selection filters the per-band grid. Opening replaces the data from an XML file or from
 * a database picked through a separate dialog, and every save path writes the DataSet with its
 * schema and then calls AcceptChanges so the close and new prompts see no pending changes. With
 * auto totals checked, the total table is rebuilt from the per-band rows each time a per-band row
 * is validated or removed.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Athena
{
    public partial class FormGoal : Form
    {
        /// <summary>
        /// Path chosen in the last Open dialog; it is only read inside OnOpenGoalData, while saves
        /// go to f_GoalFileName.
        /// </summary>
        private string f_GoalSourceFileName;   // the source file (could be an xml, mdb or sqlite)
        private DataSet f_GoalDataSet = new DataSet();
        /// <summary>
        /// Target of every save, also shown as the form title; the literal "untitled.xml" marks
        /// data that has never been saved and makes Save, New and closing ask for a name first.
        /// </summary>
        private string f_GoalFileName;         // the xml file you can read from/save to
        /// <summary>
        /// Only the constructor taking a date sets this; with the parameterless constructor it
        /// stays default(DateTime) when handed to FormGoalTools.
        /// </summary>
        private DateTime f_ContestStart;
        /// <summary>
        /// Earliest date_time found in either table, recomputed each time the offset tool is
        /// opened.
        /// </summary>
        private DateTime f_GoalStart;
        
        private Athena.Properties.Settings mySettings;
        /// <summary>
        /// Starting folder for the save dialogs shown from closing and New; FormGoal_Load fills it
        /// from a registry value or the executable's folder.
        /// </summary>
        private string f_saveFileInitialDirectory;
        /// <summary>
        /// Shared by both grids, so the KeyPress filter can be removed from whichever editing box
        /// was last hooked.
        /// </summary>
        private TextBox txbCell;               // reference ot textbox inside a dgv cell currently in editing
        
        /// <summary>
        /// Grid column positions returned by Columns.Add in FormGoal_Init; the default-value and
        /// edit handlers address cells by these, and the save code also uses the date index as a
        /// DataTable column index, which only lines up because date_time is column 0 in both the
        /// grid and the table.
        /// </summary>
        private int f_dgvByBandTimeDateIndex;
        private int f_dgvByBandBndIndex;
        private int f_dgvByBandCountIndex;
        private int f_dgvByBandMultIndex;
        private int f_dgvByBandPointsIndex;

        /// <summary>
        /// Same role as the per-band indices above, for the total grid, which has no band column.
        /// </summary>
        private int f_dgvByTotalTimeDateIndex;
        private int f_dgvByTotalCountIndex;
        private int f_dgvByTotalMultIndex;
        private int f_dgvByTotalPointsIndex;

        public FormGoal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the contest start so the offset tool can compare it with the earliest goal time.
        /// </summary>
        public FormGoal(DateTime contestStartDateTime)
        {
            InitializeComponent();

            f_ContestStart = contestStartDateTime;

        }

        /// <summary>
        /// Current save target, "untitled.xml" until the user names a file.
        /// </summary>
        public string GoalFileName
        {
            get { return f_GoalFileName; }
        }

        /// <summary>
        /// Reads the check state of the menu item, which CheckOnClick toggles and StoreConfig
        /// persists.
        /// </summary>
        public bool GoalAccumEnabled
        {
            get { return showAccumulatedGoalToolStripMenuItem.Checked; }
        }

        public bool GoalHourlyEnabled
        {
            get { return showHourlyGoalToolStripMenuItem.Checked; }
        }

        /// <summary>
        /// Restores the last file name and the two menu check states from the application settings.
        /// </summary>
        private void GetStoredConfig() 
        { 
        // some control used to be filled with user defined values
            mySettings = Properties.Settings.Default;

            // get the stored name of last-used table
            f_GoalFileName = mySettings.GoalFileName;
            f_GoalFileName = f_GoalFileName.Trim();
            // An empty stored name becomes the "untitled.xml" marker, so the first save asks for a
            // file; for example a stored name of "   " trims to empty and ends up as
            // "untitled.xml".
            if (f_GoalFileName == String.Empty) 
            { 
                f_GoalFileName = "untitled.xml";
            }

            showAccumulatedGoalToolStripMenuItem.Checked = mySettings.GoalAccum;
            showHourlyGoalToolStripMenuItem.Checked = mySettings.GoalHourly;
         }

        /// <summary>
        /// Writes the file name and both menu check states back into the settings and persists them
        /// with Save.
        /// </summary>
        private void StoreConfig()
        {
        // some control used to be filled with user defined values
            mySettings = Properties.Settings.Default;

            // store the name of last-used table
            mySettings.GoalFileName = f_GoalFileName;
            mySettings.GoalAccum = showAccumulatedGoalToolStripMenuItem.Checked;
            mySettings.GoalHourly = showHourlyGoalToolStripMenuItem.Checked;

            // you need to call this to persist settings
            mySettings.Save();
        }

        /// <summary>
        /// Adds both tables with date_time as their first column, which ApplyDateTimeOffset reads
        /// as row[0]; calling it twice on one DataSet would fail because the table names already
        /// exist. The score columns are part of the schema but FormGoal_Init gives them no grid
        /// column, so they are stored and read back but never shown.
        /// </summary>
        internal static void FillSchemaGoalDataset(DataSet goalDataSet)
        {

            goalDataSet.Tables.Add("goal_byband");
            goalDataSet.Tables.Add("goal_total");

            // ByBand dataset definition
            goalDataSet.Tables["goal_byband"].Columns.Add("date_time", typeof(DateTime));
            // Counts are Int32 while mult, points and score are double; FillGoalTotalTable sums
            // the doubles through Convert.ToInt32, which rounds each value to a whole number.
            goalDataSet.Tables["goal_byband"].Columns.Add("count", typeof(Int32));
            // Band is stored as a float, so its text form depends on the current culture;
            // FillComboBoxBands builds its fixed entries with the culture's decimal separator so
            // both spellings match.
            goalDataSet.Tables["goal_byband"].Columns.Add("bnd", typeof(float));
            goalDataSet.Tables["goal_byband"].Columns.Add("mult", typeof(double));
            goalDataSet.Tables["goal_byband"].Columns.Add("sumofpoints", typeof(double));
            goalDataSet.Tables["goal_byband"].Columns.Add("score", typeof(double));

            // Total dataset definition
            goalDataSet.Tables["goal_total"].Columns.Add("date_time", typeof(DateTime));
            goalDataSet.Tables["goal_total"].Columns.Add("count", typeof(Int32));
            goalDataSet.Tables["goal_total"].Columns.Add("mult", typeof(double));
            goalDataSet.Tables["goal_total"].Columns.Add("sumofpoints", typeof(double));
            goalDataSet.Tables["goal_total"].Columns.Add("score", typeof(double));
        }

        /// <summary>
        /// The order matters: the schema must exist before the binding sources are pointed at its
        /// table names, the settings must be read before the stored file is loaded, and the band
        /// list is filled last because it reads bands from the loaded rows and its selection sets
        /// the grid filter.
        /// </summary>
        private void FormGoal_Load(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\N1MM Logger");
            // When the key is present but has no InstallDir value, the folder is left unset and
            // the save dialog opens in its own default location.
            if (key != null)
            {
                Object o = key.GetValue("InstallDir");
                if (o != null)
                {
                    f_saveFileInitialDirectory = o.ToString();
                }
                key.Close();
            }
            else
            {
                f_saveFileInitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            }

            // f_GoalDataSet starts empty, so this is the only place its two tables are created
            // unless an Open from a database replaces the whole DataSet.
            FillSchemaGoalDataset(f_GoalDataSet);
            GetStoredConfig();
            FormGoal_Init();
            this.Text = f_GoalFileName;
            // If the stored file does not exist, the loader does nothing and the grids start
            // empty.
            FillGoalDataSetFromXML(f_GoalFileName);
            FillComboBoxBands();
        }

        /// <summary>
        /// Rebuilds the combo box each time the data changes: a fixed list of bands first, then
        /// every band present in goal_byband is moved to the top and marked bold.
        /// </summary>
        private void FillComboBoxBands()
        {
            
            // The first time I need a this function I need to fill a new combo box...
            // But if i get the Goal datafile from "Open file" I have to refresh the list !
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            
            comboBandBold.BeginUpdate();
            comboBandBold.Items.Clear();
            // fontStyleList is cleared together with Items so that its entries stay aligned with
            // the used bands placed at the top.
            comboBandBold.fontStyleList.Clear();

            // fill with all possible bands
            comboBandBold.Items.Add("0" + sep + "136");
            comboBandBold.Items.Add("1" + sep + "8");
            comboBandBold.Items.Add("3" + sep + "5");
            comboBandBold.Items.Add("7");
            comboBandBold.Items.Add("14");
            comboBandBold.Items.Add("18");
            comboBandBold.Items.Add("21");
            comboBandBold.Items.Add("24");
            comboBandBold.Items.Add("28");
            comboBandBold.Items.Add("50");
            comboBandBold.Items.Add("70");
            comboBandBold.Items.Add("144");
            comboBandBold.Items.Add("220");
            comboBandBold.Items.Add("420");
            comboBandBold.Items.Add("432");
            comboBandBold.Items.Add("902");
            comboBandBold.Items.Add("1240");
            comboBandBold.Items.Add("1300");
            comboBandBold.Items.Add("2300");
            comboBandBold.Items.Add("3300");
            comboBandBold.Items.Add("5650");
            comboBandBold.Items.Add("5660");
            comboBandBold.Items.Add("10000");
            comboBandBold.Items.Add("24000");
            comboBandBold.Items.Add("47000");

            // duplicate the dataset in a sorted view
            DataView dv = new DataView(f_GoalDataSet.Tables["goal_byband"]);
            dv.Sort = "bnd DESC";

            // fill the combobox moving bands present in the database at top of the list with bold
            string prevBand = String.Empty;
            foreach (DataRowView dr in dv) 
            {
                // remove duplicates from main table of all bands
                if (dr["bnd"].ToString() != prevBand) 
                {
                    prevBand = dr["bnd"].ToString();
                    // Removes the matching fixed entry so a used band appears only once; a band
                    // missing from the fixed list is simply added at the top.
                    comboBandBold.Items.Remove(prevBand);
                
                    // used bands are inserted in position 0 (at top)
                    comboBandBold.Items.Insert(0, prevBand);

                    // used bands are displayed in bold
                    comboBandBold.fontStyleList.Insert(0, FontStyle.Bold);
                }
            }
            comboBandBold.EndUpdate();
            // Setting SelectedIndex raises SelectedIndexChanged, which applies the band filter to
            // the per-band grid.
            if (comboBandBold.Items.Count != 0)
            {
                // select the (preferred) first band
                comboBandBold.SelectedIndex = 0;
            }
        
        }

        /// <summary>
        /// Binds each grid to its own table through a binding source and builds the columns by
        /// hand, storing each returned index for the handlers that address cells by position.
        /// </summary>
        private void FormGoal_Init()
        {
            // Setup dataGridView
            dgvByBand.AutoGenerateColumns = false;
            // With auto-generation off, only the columns added below appear, so the score column
            // stays hidden.
            dgvByTotal.AutoGenerateColumns = false;

            // prepare binding sources to main datasets
            bsGoalByBand.DataSource = f_GoalDataSet;
            bsGoalTotal.DataSource = f_GoalDataSet;

            // tell each binding source which subtable of the dataset it needs to consider
            bsGoalByBand.DataMember = "goal_byband";
            bsGoalTotal.DataMember = "goal_total";

            // tell binding sources to display in data grid view
            dgvByBand.DataSource = bsGoalByBand;
            dgvByTotal.DataSource = bsGoalTotal;

            // preferred default sort
            bsGoalTotal.Sort = "date_time ASC";
            bsGoalByBand.Sort = "date_time ASC";

            #region Columns setup
            // setup dataGridView columns
            CalendarColumn calCol = new CalendarColumn();

            calCol.DataPropertyName = "date_time";
            calCol.HeaderText = "Date/Time";
            calCol.MinimumWidth = 140;
            calCol.SortMode = DataGridViewColumnSortMode.Automatic;
            f_dgvByBandTimeDateIndex = dgvByBand.Columns.Add(calCol);

            DataGridViewTextBoxColumn band = new DataGridViewTextBoxColumn();

            band.DataPropertyName = "bnd";
            band.HeaderText = "Band";
            band.MinimumWidth = 10;
            band.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The band cell is not typed by the user; dgvByBand_DefaultValuesNeeded fills it from
            // the combo box selection.
            band.ReadOnly = true;
            f_dgvByBandBndIndex = dgvByBand.Columns.Add(band);

            DataGridViewTextBoxColumn count = new DataGridViewTextBoxColumn();
            
            count.DataPropertyName = "count";
            count.HeaderText = "Qso#";
            count.MinimumWidth = 10;
            count.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            f_dgvByBandCountIndex = dgvByBand.Columns.Add(count);

            DataGridViewTextBoxColumn mult = new DataGridViewTextBoxColumn();
            
            mult.DataPropertyName = "mult";
            mult.HeaderText = "Mult#";
            mult.MinimumWidth = 10;
            mult.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            f_dgvByBandMultIndex = dgvByBand.Columns.Add(mult);

            DataGridViewTextBoxColumn sumofpoints = new DataGridViewTextBoxColumn();
            
            sumofpoints.DataPropertyName = "sumofpoints";
            sumofpoints.HeaderText = "Points#";
            sumofpoints.MinimumWidth = 10;
            sumofpoints.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // add the column and store the index for future use
            f_dgvByBandPointsIndex = dgvByBand.Columns.Add(sumofpoints);

            // Set columns autosize
            dgvByBand.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // -------

            calCol = new CalendarColumn();

            calCol.DataPropertyName = "date_time";
            calCol.HeaderText = "Date/Time";
            calCol.MinimumWidth = 140;
            calCol.SortMode = DataGridViewColumnSortMode.Automatic;
            f_dgvByTotalTimeDateIndex = dgvByTotal.Columns.Add(calCol);

            count = new DataGridViewTextBoxColumn();
            count.DataPropertyName = "count";
            count.HeaderText = "Qso#";
            count.MinimumWidth = 10;
            count.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            f_dgvByTotalCountIndex = dgvByTotal.Columns.Add(count);

            mult = new DataGridViewTextBoxColumn();
            mult.DataPropertyName = "mult";
            mult.HeaderText = "Mult#";
            mult.MinimumWidth = 10;
            mult.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            f_dgvByTotalMultIndex = dgvByTotal.Columns.Add(mult);

            sumofpoints = new DataGridViewTextBoxColumn();
            sumofpoints.DataPropertyName = "sumofpoints";
            sumofpoints.HeaderText = "Points#";
            sumofpoints.MinimumWidth = 10;
            sumofpoints.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // add the column and store the index for future use
            f_dgvByTotalPointsIndex = dgvByTotal.Columns.Add(sumofpoints);

            // Set columns autosize
            dgvByTotal.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            #endregion
        }

        /// <summary>
        /// Reads data only; XmlReadMode.IgnoreSchema keeps the tables built by
        /// FillSchemaGoalDataset and drops any element that does not match them. Both tables are
        /// cleared first, because ReadXml otherwise appends to the rows already present.
        /// </summary>
        private void FillGoalDataSetFromXML(string xmlFileName) 
        {
            
            // Fill the datasets with new values from the inported file
            // Load xml data into goal_byband table
            if (File.Exists(xmlFileName))
            {
                DetachGrids();
                f_GoalDataSet.Tables["goal_byband"].Clear();
                f_GoalDataSet.Tables["goal_total"].Clear();
                f_GoalDataSet.ReadXml(xmlFileName, XmlReadMode.IgnoreSchema);
                AttachGrids();
            }
        }

        // Mono's DataGridView adds a blank row when the list it shows is refilled or swapped: the grids let go meanwhile
        private void DetachGrids()
        {
            dgvByBand.DataSource = null;
            dgvByTotal.DataSource = null;
        }

        private void AttachGrids()
        {
            dgvByBand.DataSource = bsGoalByBand;
            dgvByTotal.DataSource = bsGoalTotal;
        }

        /// <summary>
        /// Offers XML goal files and database files; the extension, compared in upper case, picks
        /// the loader, and any other extension loads nothing but still refreshes the band list.
        /// </summary>
        private void OnOpenGoalData(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Uses a folder under the user's documents when it exists, otherwise the executable's
            // folder set above.
            string defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\N1MM Logger+\\Databases";
            if (Directory.Exists(defaultPath)) 
            {
                openFileDialog1.InitialDirectory = defaultPath;
            }
            openFileDialog1.Filter = "Goal source files (*.xml; *.mdb; *.s3db)|*.xml; *.mdb;*.s3db";
            openFileDialog1.FileName = String.Empty;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                f_GoalSourceFileName = openFileDialog1.FileName;
                
                switch (Path.GetExtension(f_GoalSourceFileName).ToUpper())
                {
                    case ".MDB":
                    case ".S3DB":
                        {
                            FormGoalLoadFromDB openGoalDialog = new FormGoalLoadFromDB();
                            openGoalDialog.GoalDBFileName = f_GoalSourceFileName;
                            openGoalDialog.ShowDialog();
                            // On OK the DataSet object itself is swapped for the one the dialog
                            // built; both binding sources are repointed at it before the grids are
                            // attached again. Later code looks tables up by the names goal_byband
                            // and goal_total, so the new DataSet must carry them.
                            if (openGoalDialog.DialogResult == DialogResult.OK) 
                            {
                                // Fill the datasets with new values from the inported file
                                // Clear any other table, keep the name generic
                                DetachGrids();
                                f_GoalDataSet.Tables["goal_byband"].Clear();
                                f_GoalDataSet.Tables["goal_total"].Clear();
                                f_GoalDataSet = openGoalDialog.GoalDs;
                                bsGoalByBand.DataSource = f_GoalDataSet;
                                bsGoalTotal.DataSource = f_GoalDataSet;
                                AttachGrids();
                            }
                            // The dialog is disposed only after its DataSet has been taken.
                            openGoalDialog.Dispose();
                        }
                        break;
                    case ".XML":
                        {
                            FillGoalDataSetFromXML(f_GoalSourceFileName);
 
                        }
                        break;
                    default:
                        break;
                }
                FillComboBoxBands();
            }
        }

        /// <summary>
        /// Commits any open cell edit first so the written file and HasChanges see it; an untitled
        /// or missing file goes through a save dialog, an existing one is overwritten in place.
        /// </summary>
        private void OnsaveGoalData(object sender, EventArgs e)
        {
            this.Validate();
            dgvByBand.EndEdit();
            dgvByTotal.EndEdit();

            if (f_GoalDataSet.Tables.Count > 0)
            {
                // A file that has vanished since it was opened is handled like an untitled one, so
                // the user picks a new target.
                if (f_GoalFileName == "untitled.xml" || File.Exists(f_GoalFileName) == false)
                {
                    saveFileDialog1.Filter = "Goal files (*.xml) | *.xml";
                    saveFileDialog1.FileName = String.Empty;

                    Microsoft.Win32.RegistryKey key;
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\N1MM Logger");
                    if (key != null)
                    {
                        Object o = key.GetValue("InstallDir");
                        if (o != null)
                        {
                            saveFileDialog1.InitialDirectory = o.ToString();
                        }
                        key.Close();
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    }
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        f_GoalFileName = saveFileDialog1.FileName;
                        // DateTimePicker control needs DateTimeMode = Unspecified, so it can't be bound
                        f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                        f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                        f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                        StoreConfig();
                        // AcceptChanges after the write makes HasChanges false, so closing or New
                        // will not prompt again until the next edit.
                        f_GoalDataSet.AcceptChanges();
                        this.Text = f_GoalFileName;
                    }
                }
                else
                {
                    // DateTimePicker control needs DateTimeMode = Unspecified, so it can't be bound
                    f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                    f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                    f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                    StoreConfig();
                    f_GoalDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Lets the form close at once when nothing changed; otherwise asks Yes, No or Cancel, with
        /// Cancel as the default button.
        /// </summary>
        private void FormGoal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HasChanges() == false)
            {
                e.Cancel = false;
            }
            else
            {

                    DialogResult res = MessageBox.Show(String.Format("Do you want to save changes to \n {0} ?",f_GoalFileName), "Athena", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    switch (res)
                    {
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        case DialogResult.No:
                            e.Cancel = false;
                            break;
                        case DialogResult.Yes:
                            // An untitled plan needs a file name; cancelling that save dialog
                            // keeps the form open so the data is not lost.
                            if (f_GoalFileName == "untitled.xml" )
                            {
                                saveFileDialog1.DefaultExt = ".xml";
                                saveFileDialog1.FileName = String.Empty;
                                saveFileDialog1.Filter = "Goal files (*.xml) | *.xml";
                                saveFileDialog1.InitialDirectory = f_saveFileInitialDirectory;
                                DialogResult res2 = saveFileDialog1.ShowDialog();
                                if (res2 == DialogResult.OK) 
                                {
                                    f_GoalFileName = saveFileDialog1.FileName;
                                    // DateTimePicker control needs DateTimeMode = Unspecified, so it can't be bound
                                    f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                    f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                    f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                                    f_GoalDataSet.AcceptChanges();
                                    StoreConfig();

                                    e.Cancel = false;
                                }
                                else
                                { 
                                    e.Cancel = true;
                                }

                            }
                            else
                            {
                                // DateTimePicker control needs DateTimeMode = Unspecified, so it can't be bound
                                f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                                f_GoalDataSet.AcceptChanges();
                                e.Cancel = false;
                            }

                            break;
                        default:
                            // Any other dialog result keeps the form open.
                            e.Cancel = true;
                            break;
                    }
            }
        }

        /// <summary>
        /// Only writes the event to the console; it does not cancel validation.
        /// </summary>
        private void dgvByBand_Validating(object sender, CancelEventArgs e)
        {
            Console.WriteLine("validating:" + e.ToString());
        }

        /// <summary>
        /// Seeds a new row with the selected band and zeros, and with a time one hour after the row
        /// above it so hourly goals can be typed in sequence.
        /// </summary>
        private void dgvByBand_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[f_dgvByBandBndIndex].Value = comboBandBold.SelectedItem.ToString();
            e.Row.Cells[f_dgvByBandPointsIndex].Value = 0;
            e.Row.Cells[f_dgvByBandCountIndex].Value = 0;
            e.Row.Cells[f_dgvByBandMultIndex].Value = 0;
            // if there's no current row we suppose it's the first one...
            if (e.Row.Index == 0) 
            { 
                // The first row gets the current time with the minutes removed; seconds and
                // smaller parts stay, so at 14:37:12 the cell gets 14:00:12.
                e.Row.Cells[f_dgvByBandTimeDateIndex].Value = DateTime.Now.Subtract(new TimeSpan(0,DateTime.Now.Minute,0));
            }
            else
            {
                // Each later row is the previous row's time plus one hour, for example 14:00:12
                // followed by 15:00:12.
                e.Row.Cells[f_dgvByBandTimeDateIndex].Value = Convert.ToDateTime(dgvByBand.Rows[e.Row.Index-1].Cells[f_dgvByBandTimeDateIndex].Value).AddHours(1.0);
            }
        }

        /// <summary>
        /// Same seeding as the per-band grid, without a band cell.
        /// </summary>
        private void dgvByTotal_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[f_dgvByTotalPointsIndex].Value = 0;
            e.Row.Cells[f_dgvByTotalCountIndex].Value = 0;
            e.Row.Cells[f_dgvByTotalMultIndex].Value = 0;
            // if there's no current row we suppose it's the first one...
            if (e.Row.Index == 0)
            {
                e.Row.Cells[f_dgvByTotalTimeDateIndex].Value = DateTime.Now.Subtract(new TimeSpan(0, DateTime.Now.Minute, 0));
            }
            else
            {
                e.Row.Cells[f_dgvByTotalTimeDateIndex].Value = Convert.ToDateTime(dgvByTotal.Rows[e.Row.Index - 1].Cells[f_dgvByTotalTimeDateIndex].Value).AddHours(1.0);
            }
        }

        /// <summary>
        /// Checking asks for confirmation (No is the default) because the total table is cleared
        /// and rebuilt; the total grid is then locked so it only shows computed rows. Unchecking
        /// unlocks the grid and leaves the computed rows in place for editing.
        /// </summary>
        private void OnCheckboxAutoTotal(object sender, EventArgs e)
        {
            if (chkbxAutoTotal.Checked) 
            {
                DialogResult res = MessageBox.Show ("totals will be recalculated, continue ?", "Totals", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.No) 
                {
                    chkbxAutoTotal.Checked = false;
                    return;
                }

                // pre-made total dataview (autogenerated)
                dgvByTotal.ReadOnly = true;
                dgvByTotal.AllowUserToAddRows = false;
                dgvByTotal.AllowUserToDeleteRows = false;
                FillGoalTotalTable();
 
            }
            else
            {
                dgvByTotal.ReadOnly = false;
                dgvByTotal.AllowUserToAddRows = true;
                dgvByTotal.AllowUserToDeleteRows = true;
            }
        }

        /// <summary>
        /// Rebuilds goal_total by grouping the per-band rows by exact date_time and summing count,
        /// mult and points across bands. For example 10:00 band 14 with 5, 2, 10 and 10:00 band 21
        /// with 3, 1, 6, then 11:00 band 14 with 4, 1, 8, give a total row at 10:00 with 8, 3, 16
        /// and one at 11:00 with 4, 1, 8.
        /// </summary>
        private void FillGoalTotalTable()
        {
            f_GoalDataSet.Tables["goal_total"].Clear();

            // define new attempt dataview
            DataView dv = new DataView(f_GoalDataSet.Tables["goal_byband"]);
            // Grouping depends on this sort: it puts equal times next to each other, so a total
            // row is closed whenever the time changes.
            dv.Sort = "date_time ASC";

            // no rows, no display...
            if (dv.Count == 0) return;

            int count = 0;
            int mult = 0;
            int points = 0;

            DataRow r = f_GoalDataSet.Tables["goal_total"].NewRow();
            // Starting from the first row's time keeps the first iteration from closing an empty
            // total row.
            DateTime prevQsoDateTime = (DateTime)dv[0]["date_time"];
            for (int i = 0; i < dv.Count; i++)
            {
                // A new time closes the current total row, adds it and starts a fresh row with
                // zeroed sums.
                if ((DateTime)dv[i]["date_time"] != prevQsoDateTime) // if date is different, save the line
                {
                    r["count"] = count;
                    r["mult"] = mult;
                    r["sumofpoints"] = points;
                    count = 0;
                    mult = 0;
                    points = 0;
                    f_GoalDataSet.Tables["goal_total"].Rows.Add(r);
                    r = f_GoalDataSet.Tables["goal_total"].NewRow();
                    prevQsoDateTime = (DateTime)dv[i]["date_time"];
                }
                r["date_time"] = dv[i]["date_time"];

                // sum up all QSO in the filtered row
                count += Convert.ToInt32(dv[i]["count"]);
                mult += Convert.ToInt32(dv[i]["mult"]);
                points += Convert.ToInt32(dv[i]["sumofpoints"]);
            }
            // last row must be handled apart
            r["count"] = count;
            r["mult"] = mult;
            r["sumofpoints"] = points;
            f_GoalDataSet.Tables["goal_total"].Rows.Add(r);
        }

        /// <summary>
        /// Recomputes the totals whenever a per-band row passes validation while auto totals are
        /// on, so edits show up in the total grid.
        /// </summary>
        private void dgvByBand_RowValidated(object sender, DataGridViewCellEventArgs e)
        {       
            if (chkbxAutoTotal.Checked) 
            {
                FillGoalTotalTable();
            }
        }

        /// <summary>
        /// Deleting per-band rows also rebuilds the totals while auto totals are on.
        /// </summary>
        private void dgvByBand_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (chkbxAutoTotal.Checked)
            {
                FillGoalTotalTable();
            }
        }

        /// <summary>
        /// Restricts typing to digits and backspace in the count, mult and points columns; the date
        /// and band columns keep normal editing.
        /// </summary>
        private void dgvByBand_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvByBand.CurrentCell.OwningColumn.Index == f_dgvByBandCountIndex || 
                dgvByBand.CurrentCell.OwningColumn.Index == f_dgvByBandMultIndex || 
                dgvByBand.CurrentCell.OwningColumn.Index == f_dgvByBandPointsIndex)
            {
                txbCell = e.Control as TextBox;
                if (txbCell != null) 
                {
                    // The grid reuses its editing TextBox across cells, so the handler is removed
                    // before being added to keep exactly one subscription.
                    txbCell.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                    txbCell.KeyPress += new KeyPressEventHandler(tx_KeyPress);
                }
            }
            else
            {
                // Leaving the numeric columns detaches the filter from the last hooked box, since
                // the same TextBox may now be editing a date or text cell.
                if (txbCell != null) 
                {
                    txbCell.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                }
            }
        }

        /// <summary>
        /// Validate and EndEdit push a cell still being edited into the DataSet, so a typed but
        /// uncommitted value counts as a change.
        /// </summary>
        private bool HasChanges()
        {
            // should not be needed, anyway makes sure user is not editing data
            this.Validate();
            dgvByBand.EndEdit();
            dgvByTotal.EndEdit();

            return f_GoalDataSet.HasChanges(); 
        }

        private void tx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character that is not a number and not backspace (code 8) is swallowed, so minus
            // signs and decimal separators cannot be typed.
            if (Char.IsNumber(e.KeyChar) == false && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for the total grid's numeric columns, sharing txbCell with the
        /// per-band grid.
        /// </summary>
        private void dgvByTotal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvByTotal.CurrentCell.OwningColumn.Index == f_dgvByTotalCountIndex ||
                dgvByTotal.CurrentCell.OwningColumn.Index == f_dgvByTotalMultIndex ||
                dgvByTotal.CurrentCell.OwningColumn.Index == f_dgvByTotalPointsIndex)
            {
                txbCell = e.Control as TextBox;
                if (txbCell != null)
                {
                    txbCell.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                    txbCell.KeyPress += new KeyPressEventHandler(tx_KeyPress);
                }
            }
            else
            {
                if (txbCell != null)
                {
                    txbCell.KeyPress -= new KeyPressEventHandler(tx_KeyPress);
                }
            }
        }

        /// <summary>
        /// Clears both tables and resets the name to "untitled.xml", first asking to save when
        /// there are pending changes; choosing Cancel, or cancelling the save dialog, leaves the
        /// current data untouched.
        /// </summary>
        private void OnNewGoalData(object sender, EventArgs e)
        {
            //check for needed save
            if (HasChanges() == false)
            {
                f_GoalDataSet.Tables["goal_byband"].Clear();
                f_GoalDataSet.Tables["goal_total"].Clear();
                FillComboBoxBands();
                f_GoalFileName = "untitled.xml";
                this.Text = f_GoalFileName;
            }
            else
            {
                    DialogResult res = MessageBox.Show(String.Format("Do you want to save changes to \n {0} ?", f_GoalFileName), "Athena", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    switch (res)
                    {
                        case DialogResult.No:
                            f_GoalDataSet.Tables["goal_byband"].Clear();
                            f_GoalDataSet.Tables["goal_total"].Clear();
                            f_GoalFileName = "untitled.xml";
                            // The band list is refilled from the now empty table, so only the
                            // fixed bands remain and none is bold.
                            FillComboBoxBands();
                            this.Text = f_GoalFileName;
                            break;
                        case DialogResult.Yes:
                            if (f_GoalFileName == "untitled.xml" )
                            {
                                saveFileDialog1.DefaultExt = ".xml";
                                saveFileDialog1.FileName = String.Empty;
                                saveFileDialog1.Filter = "Goal files (*.xml) | *.xml";
                                saveFileDialog1.InitialDirectory = f_saveFileInitialDirectory;
                                DialogResult res2 = saveFileDialog1.ShowDialog();
                                if (res2 == DialogResult.OK) 
                                {
                                    f_GoalFileName = saveFileDialog1.FileName;
                                    f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                    f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                    f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                                    f_GoalDataSet.AcceptChanges();
                                }
                                else 
                                {
                                    return;
                                }
                            }
                            else 
                            {
                                f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                                f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                                f_GoalDataSet.AcceptChanges();
                            }
                            // Reached only after a completed save, so the data being cleared is
                            // already on disk.
                            f_GoalDataSet.Tables["goal_byband"].Clear();
                            f_GoalDataSet.Tables["goal_total"].Clear();
                            f_GoalFileName = "untitled.xml";
                            FillComboBoxBands();
                            this.Text = f_GoalFileName;
                            break;
                        default:
                            break;
                    }
                } 
            }

        private void OnExitGoal(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Always shows a save dialog; for an existing named file it is pre-filled with that file's
        /// name and folder, otherwise it starts empty in the registry or executable folder.
        /// </summary>
        private void OnSaveAsGoal(object sender, EventArgs e)
        {
            if (f_GoalDataSet.Tables.Count > 0)
            {
                if (f_GoalFileName == "untitled.xml" || File.Exists(f_GoalFileName) == false)
                {
                    saveFileDialog1.Filter = "Goal files (*.xml) | *.xml";
                    saveFileDialog1.FileName = String.Empty;                

                    Microsoft.Win32.RegistryKey key;
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\N1MM Logger");
                    if (key != null)
                    {
                        Object o = key.GetValue("InstallDir");
                        if (o != null)
                        {
                            saveFileDialog1.InitialDirectory = o.ToString();
                        }
                        key.Close();
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                    }
                }
                else
                {
                    saveFileDialog1.Filter = "Goal files (*.xml) | *.xml";
                    saveFileDialog1.FileName = Path.GetFileName(f_GoalFileName);
                    saveFileDialog1.InitialDirectory = Path.GetDirectoryName(f_GoalFileName);
                }

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The chosen name becomes the new save target and form title, and is stored in
                    // the settings.
                    f_GoalFileName = saveFileDialog1.FileName;
                    // DateTimePicker control needs DateTimeMode = Unspecified, so it can't be bound
                    f_GoalDataSet.Tables["goal_byband"].Columns[f_dgvByBandTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                    f_GoalDataSet.Tables["goal_total"].Columns[f_dgvByTotalTimeDateIndex].DateTimeMode = DataSetDateTime.Unspecified;
                    f_GoalDataSet.WriteXml(f_GoalFileName, XmlWriteMode.WriteSchema);
                    StoreConfig();
                    f_GoalDataSet.AcceptChanges();
                    this.Text = f_GoalFileName;
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already toggled the menu item by the time Click fires, so the stored
        /// value is the new state.
        /// </summary>
        private void OnShowGoalClick(object sender, EventArgs e)
        {
            StoreConfig();
        }

        private void OnPrintButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Print functionality not implemented yet", "Athena Print", MessageBoxButtons.OK, MessageBoxIcon.Information); 
        }

        /// <summary>
        /// Finds the earliest time across both tables and lets FormGoalTools turn it and the
        /// contest start into an offset; when both tables are empty the earliest time stays
        /// DateTime.MaxValue.
        /// </summary>
        private void offsetDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime minQsoDate=DateTime.MaxValue, minGoalDate=DateTime.MaxValue;

            DataView dv = new DataView(f_GoalDataSet.Tables["goal_byband"]);
            dv.Sort = "date_time";
            DataView dv2 = new DataView(f_GoalDataSet.Tables["goal_total"]);
            dv2.Sort = "date_time";

            if (dv.Count > 0) { minQsoDate = (DateTime)dv[0]["date_time"];}
            if (dv2.Count > 0) { minGoalDate = (DateTime)dv2[0]["date_time"]; }
            f_GoalStart = minQsoDate;
            // The earlier of the two minimums wins; for example 09:00 in the per-band table and
            // 08:00 in the totals gives 08:00.
            if (minGoalDate < f_GoalStart) { f_GoalStart = minGoalDate; }

            FormGoalTools toolDialog = new FormGoalTools(f_ContestStart,f_GoalStart);
            DialogResult dr = toolDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The offset is applied only when the dialog returns OK.
                ApplyDateTimeOffset(toolDialog.ContestGoalOffset);
            }
        }
        
        /// <summary>
        /// Shifts every row of both tables by the same span, ignoring the grid filter, so the whole
        /// plan moves as one; row[0] is date_time because FillSchemaGoalDataset adds it first.
        /// </summary>
        private void ApplyDateTimeOffset(TimeSpan offsetToApply)
        {

            if (f_GoalDataSet.Tables["goal_byband"].Rows.Count > 0)
            {
                foreach (DataRow row in f_GoalDataSet.Tables["goal_byband"].Rows)
                {
                    // The span is applied as fractional hours, so 2 hours 30 minutes becomes
                    // AddHours(2.5).
                    row[0] = ((DateTime)row[0]).AddHours(offsetToApply.TotalHours);
                }
            }

            if (f_GoalDataSet.Tables["goal_total"].Rows.Count > 0)
            {
                foreach (DataRow row in f_GoalDataSet.Tables["goal_total"].Rows)
                {
                    row[0] = ((DateTime)row[0]).AddHours(offsetToApply.TotalHours);
                }
            }

        }

        /// <summary>
        /// Builds a filter on bnd from the selected text so the per-band grid shows one band at a
        /// time; the grids are detached while the filter changes, for the reason given at
        /// DetachGrids.
        /// </summary>
        private void comboBandBold_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBandBold.SelectedItem != null)
            {
                string expression = "bnd = '" + comboBandBold.SelectedItem.ToString() + " ' ";
                DetachGrids();
                bsGoalByBand.Filter = expression;
                AttachGrids();
            }
        }

        /// <summary>
        /// Keeps the width fixed to both grids side by side plus 60 pixels and stretches both grids
        /// to the form height; for a form height of 544 and a grid top of 85, each grid becomes 544
        /// - 85 - 30 = 429 pixels tall.
        /// </summary>
        private void FormGoal_Resize(object sender, EventArgs e)
        {
            // keep the form as wide as both grids together
            Size = new Size(dgvByBand.Size.Width + dgvByTotal.Size.Width + 60, Size.Height);

            // resize dgvByBand
            dgvByBand.Size = new Size(dgvByBand.Size.Width, Size.Height - dgvByBand.Location.Y - 30);

            // resize dgvBytotal
            dgvByTotal.Size = new Size(dgvByTotal.Size.Width, Size.Height - dgvByTotal.Location.Y - 30);
        }
    }
}
