using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace Athena
{
  public partial class FormStatistics : Form
  {
 ///   Variables for the form.
    private int f_contestnr;  // avoids to read from database for every timer tick or every screen refresh
    private System.Collections.Generic.List<string> operatorList;
    string f_graphType;
    Boolean f_operatorData;
    Boolean f_GoalEnabled;
    string f_GoalFileName;

///   Variables for the screen update timer.
    int MyTick;
    /// <summary>
    /// This is the number of minutes between automatic refreshes, where 0 means manual.
    /// </summary>
    int updateTime;
    /// <summary>
    /// This is always updateTime * 20 where it is recomputed, which gives 3000 ms ticks.
    /// </summary>
    int nrofSteps;

    private System.Windows.Forms.MdiLayout f_mdiLayout;

    // The settings of the application
    private Athena.Properties.Settings mySettings;
    private String dbLoc;

    DataTable dtLog = new DataTable();
    DataTable dtTotalLog = new DataTable();
    /// <summary>
    /// The keys are bands from the log, plus any goal-only bands and -1 for the total when a goal
    /// file is loaded. The value is false for entries added from the goal.
    /// </summary>
    SortedList<float, bool> ActiveBands = new SortedList<float, bool>();
    SortedList<float, bool> PrevActiveBands = new SortedList<float, bool>();
    BandToolStrip aToolstrip;
    MDIbandForms mdiBandForms;
    CheckBox cbxOp;
    DataSet dsGoal;
    string contestName;

    public FormStatistics()
    {
      InitializeComponent();
      mdiBandForms = new MDIbandForms();
    }

    #region Form Events

    private void FormStatistics_Load(object sender, EventArgs e)
    {
      // Set corporate colors for the toolstrip
      statusStrip1.BackColor = Color.LightGray;
      toolStripStatusLabel1.BackColor = Color.LightGray;
      toolStripSplitButton1.BackColor = Color.LightGray;

      // comboboxes toolstrip
      // Graph type
      tsCbxGraphType.Items.Add("QSO's");
      tsCbxGraphType.Items.Add("Multipliers");
      tsCbxGraphType.Items.Add("Points");
      tsCbxGraphType.Items.Add("Mult*Points");
      tsCbxGraphType.SelectedIndex = 0;
      // Layout
      tsCbxLayout.Items.Add("Vertical");
      tsCbxLayout.Items.Add("Horizontal");
      tsCbxLayout.Items.Add("Cascade");
      tsCbxLayout.SelectedIndex = 0;
      // Update time
      tsCbxUpdateTime.Items.Add("2 min");
      tsCbxUpdateTime.Items.Add("5 min");
      tsCbxUpdateTime.Items.Add("10 min");
      tsCbxUpdateTime.Items.Add("20 min");
      tsCbxUpdateTime.Items.Add("60 min");
      tsCbxUpdateTime.Items.Add("Manual");
      tsCbxUpdateTime.SelectedIndex = 0;

      cbxOp = new CheckBox();
      tsLabelOp.BackColor = Color.LightGray;
      MyToolStrip.BackColor = Color.LightGray;
      cbxOp.BackColor = Color.LightGray;
      // put op data checkbox into toolstrip
      int index = MyToolStrip.Items.IndexOf(tsLabelOp);
      // IndexOf returns -1 when tsLabelOp is missing, which inserts the check box at position 0.
      MyToolStrip.Items.Insert(index + 1, new ToolStripControlHost(cbxOp));
      cbxOp.Click += new EventHandler(cbxOp_Click);
      toolTip1.SetToolTip(cbxOp, "Select operator detail information");

      // Create datatable used for grahpics
      // data table with bands that have qso's
      DataColumn countsum = new DataColumn("CummQSO", System.Type.GetType("System.Int32"));
      DataColumn pointsum = new DataColumn("CummPoints", System.Type.GetType("System.Int32"));
      DataColumn multsum = new DataColumn("CummMult", System.Type.GetType("System.Int32"));
      // A DataColumn can belong to only one DataTable, so dtTotalLog gets its own instances with
      // the same names.
      DataColumn countsum2 = new DataColumn("CummQSO", System.Type.GetType("System.Int32"));
      DataColumn pointsum2 = new DataColumn("CummPoints", System.Type.GetType("System.Int32"));
      DataColumn multsum2 = new DataColumn("CummMult", System.Type.GetType("System.Int32"));

      //   timestamp (hourly), count (+mult), bnd, mult, sumofpoints
      dtLog.Columns.Add("date_time", typeof(DateTime));
      dtLog.Columns.Add("count", typeof(int));
      dtLog.Columns.Add("bnd", typeof(float));
      dtLog.Columns.Add("mult", typeof(double));
      dtLog.Columns.Add("sumofpoints", typeof(double));
      dtLog.Columns.Add("operator", typeof(string));
      dtLog.Columns.Add("score", typeof(double));
      dtLog.Columns.Add(countsum);
      dtLog.Columns.Add(multsum);
      dtLog.Columns.Add(pointsum);
      // data table with total for the whole log.
      dtTotalLog.Columns.Add("date_time", typeof(DateTime));
      dtTotalLog.Columns.Add("count", typeof(int));
      dtTotalLog.Columns.Add("bnd", typeof(float));
      dtTotalLog.Columns.Add("mult", typeof(double));
      dtTotalLog.Columns.Add("sumofpoints", typeof(double));
      dtTotalLog.Columns.Add("operator", typeof(string));
      dtTotalLog.Columns.Add("score", typeof(double));
      dtTotalLog.Columns.Add(countsum2);
      dtTotalLog.Columns.Add(multsum2);
      dtTotalLog.Columns.Add(pointsum2);
      // and also for the number of Mult x Points per hour.

      DataColumn ptXmul = new DataColumn("pointsXmult", System.Type.GetType("System.Int32"));
      DataColumn CumPtXMul = new DataColumn("CummpointsXmult", System.Type.GetType("System.Int32"));
      // These are separate instances again, for the same reason as the cumulative columns.
      DataColumn ptXmul2 = new DataColumn("pointsXmult", System.Type.GetType("System.Int32"));
      DataColumn CumPtXMul2 = new DataColumn("CummpointsXmult", System.Type.GetType("System.Int32"));
      dtLog.Columns.Add(ptXmul);
      dtLog.Columns.Add(CumPtXMul);
      dtTotalLog.Columns.Add(ptXmul2);
      dtTotalLog.Columns.Add(CumPtXMul2);

      ///  Create Band toolstrip and store it in the application class for later reference.
      ///  Why: To update band list  if user selects new database.
      aToolstrip = new BandToolStrip();
      aToolstrip.AddToolstripItems(this, MyToolStrip);
      aToolstrip.ToolstripClick += new MyToolstripEventHandler(BandToolstripButton_Click);


      f_mdiLayout = MdiLayout.TileVertical;
      mdiBandForms.SetMDILayout(this, f_mdiLayout);

      // make the parent form the MDIParent form, to display forms withing MDI context.
      this.IsMdiContainer = true;
      f_graphType = "qso";
      f_operatorData = false;
      cbxOp.Checked = false;
      // These values match the "2 min" entry selected above, giving 40 steps of 3000 ms.
      updateTime = 2;
      nrofSteps = updateTime * 20;

      // Disable all screen elements as long as database file has not been selected.
      tsCbxContestList.Enabled = false;
      tsCbxLayout.Enabled = false;
      tsCbxGraphType.Enabled = false;
      tsCbxUpdateTime.Enabled = false;
      // The indexer returns null for a missing name, so these items must already be on MyToolStrip
      // by this point.
      this.MyToolStrip.Items["-2"].Enabled = false;
      this.MyToolStrip.Items["All"].Enabled = false;
      toolStripSplitButton1.Enabled = false;
      toolStripProgressBar1.Enabled = false;
      cbxOp.Enabled = false;
      tsbtnGoal.Enabled = false;

      // restore previous settings
      GetStoredConfig();
      // DbAccess.DbFileName is set before PopulateContestSel and FormStatisticsInit query
      // DbAccess.
      DbAccess.DbFileName = dbLoc;

      // A stored path whose file is gone leaves every control disabled until a file is opened.
      if (File.Exists(dbLoc))  // if file exists enable displays and start analysing
      {
        PopulateContestSel(f_contestnr);
        this.Text = dbLoc;
        StartUpdateTimer(updateTime, nrofSteps);

        FormStatisticsInit();

        // Enable all screen elements 
        tsCbxContestList.Enabled = true;
        tsCbxLayout.Enabled = true;
        tsCbxGraphType.Enabled = true;
        tsCbxUpdateTime.Enabled = true;
        MyToolStrip.Items["-2"].Enabled = true;
        MyToolStrip.Items["All"].Enabled = true;
        toolStripSplitButton1.Enabled = true;
        toolStripProgressBar1.Enabled = true;
        cbxOp.Enabled = true;
        tsbtnGoal.Enabled = true;
      }
      else
      {
        // the empty panel might give question about velidity of database file
        // show in a message box that a new file has to be opened.
        MessageBox.Show("For first time use, select " +
          "the to be used n1mm database file with 'open file dialog'",
          "Information");
      }
    }

    /// <summary>
    /// This reloads all data for f_contestnr and builds the band forms. Callers that already have
    /// forms open clear them first.
    /// </summary>
    private void FormStatisticsInit()
    {
      // Get all statistics from the database
      DbAccess.GetStatisticsTable(dtLog, f_contestnr);
      DbAccess.GetStatisticsTotalTable(dtTotalLog, f_contestnr);
      // And get the operator list, if user decices to show by operator
      operatorList = DbAccess.GetOperatorList(f_contestnr);

      // Read Block goal data from XML file
      if (f_GoalEnabled && File.Exists(f_GoalFileName))
      {
        dsGoal = new DataSet();
        dsGoal.ReadXml(f_GoalFileName);
      }
      else
      {
        // Null makes PopulateActiveBandList skip the goal bands.
        dsGoal = null;
      }
      
      // Find out which bands are active, and create a list of active bands
      // (SortedList ActiveBands)
      RefreshActiveBandList(f_contestnr);

      // Create new forms for each active band. Update MDI visibility flag
      mdiBandForms.DisplayMDIBands(this, ActiveBands, f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);

      // start the timer, to update all visible MDI forms in specified interval
      StartUpdateTimer(updateTime, nrofSteps);
 
    }

    #endregion // Form Events

    private void PopulateContestSel(int myNr)
    {
      ToolStripComboBox myCbx = tsCbxContestList;
      DataTable dt = DbAccess.GetDbContestList();
      myCbx.Control.BindingContext = this.BindingContext;
      ComboBox cmbCbx = myCbx.Control as ComboBox;
      cmbCbx.DataSource = dt;
      cmbCbx.DisplayMember = "DateAndName";
      cmbCbx.ValueMember = "ContestNr";
      // The value is boxed as Int16 to match ContestNr. The unboxing in
      // tsCbxContestList_DropDownClosed also requires Int16 exactly.
      cmbCbx.SelectedValue = (Int16)myNr;
      //  8/9/2012 indicate which contest is showed
      contestName = cmbCbx.Text;
      
    }

    private Int32 PopulateContestSel()
    {
      ToolStripComboBox myCbx = tsCbxContestList;
      DataTable dt = DbAccess.GetDbContestList();
      myCbx.Control.BindingContext = this.BindingContext;
      ComboBox cmbCbx = myCbx.Control as ComboBox;
      cmbCbx.DataSource = dt;
      cmbCbx.DisplayMember = "DateAndName";
      cmbCbx.ValueMember = "ContestNr";
      // select last contest;
      Int32 Contestnr = Convert.ToInt16(dt.Rows[0]["ContestNr"]);
      cmbCbx.SelectedValue = (Int16)Contestnr;
      //  8/9/2012 indicate which contest is showed
      contestName = cmbCbx.Text;
      return Contestnr;

    }


    #region Handling Settings

    // At first startup the stored default settings are loaded,
    // these are updated whenever a change is made by the user.
    // Thereby the settings of the previous session are used.
    private void GetStoredConfig()
    {
      mySettings = Properties.Settings.Default;
      System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
      Version ver = asm.GetName().Version;
      string verString = ver.ToString();

      // On the first run of a new assembly version, Upgrade carries the previous version's
      // settings over. Storing the version number stops that from repeating; it is saved later by
      // StoreConfig.
      if (Athena.Properties.Settings.Default.Appversion != ver.ToString())
      {
        mySettings.Upgrade();
        // Upgrade application version specific settings
        // rest of the upgrade is done by the settings provider
        mySettings.Appversion = verString;
      }

      dbLoc = mySettings.DatabasePath;
      f_contestnr = mySettings.SelectedContest;
      f_GoalEnabled = mySettings.GoalHourly || mySettings.GoalAccum;
      f_GoalFileName = mySettings.GoalFileName;

      WindowPlacement.SetPlacement(this.Handle, mySettings.MainWindowPlacement);
    }

    // Save the current settings.
    private void StoreConfig()
    {
      // This runs on close, after opening a database and after changing contest, so the next start
      // reopens the same file and contest.
      mySettings = Properties.Settings.Default;
      mySettings.DatabasePath = dbLoc;
      mySettings.SelectedContest = f_contestnr;

      // base window  Size/Location  on WINDOWPLACEMENT
      mySettings.MainWindowPlacement = WindowPlacement.GetPlacement(this.Handle);
      mySettings.Save();
    }

    #endregion

    #region Timer Handling

    private void StartUpdateTimer(int updateTimeVal, int nrOfSteps)
    {
      timer1.Enabled = false;
      // A value of 0 means manual updating, so the timer stays off and the bar shows full.
      // Skipping the division also keeps a zero step count out of it.
      if (updateTime != 0)
      {
        toolStripProgressBar1.Maximum = nrOfSteps;
        toolStripProgressBar1.Value = nrOfSteps;
        // The interval keeps the whole countdown equal to updateTimeVal minutes. With nrOfSteps =
        // minutes * 20 every tick is 3000 ms; for example 5 min gives 100 steps and 300000 / 100 =
        // 3000 ms.
        timer1.Interval = (updateTimeVal * 60000) / nrOfSteps;
        // MyTick reads the field nrofSteps rather than the parameter. Every caller passes that
        // same field, so the countdown matches the bar maximum.
        MyTick = nrofSteps;
        timer1.Enabled = true;
      }
      else
      {
        toolStripProgressBar1.Maximum = 10;
        toolStripProgressBar1.Value = 10;
      }
    }

    // Timer Elapsed
    private void timer1_Tick(object sender, EventArgs e)
    {
      // Each tick moves the bar down one step. The refresh runs on the tick after MyTick reaches
      // 0, so one period is nrofSteps + 1 ticks.
      if (MyTick > 0)
      {
        MyTick--;
        toolStripProgressBar1.Value = toolStripProgressBar1.Value - 1;
      }
      else
      {
        // Update Band selection. This is possible to support multi contest within a single log.
        // Extract all required infromation from the database.
        // QSO's can be added to the existing datatable (not in this version).
        DbAccess.GetStatisticsTable(dtLog, f_contestnr);
        DbAccess.GetStatisticsTotalTable(dtTotalLog, f_contestnr);
        // And get the new operator list
        operatorList = DbAccess.GetOperatorList(f_contestnr);
        // Find out which bands are active, and create a list of active bands
        RefreshActiveBandList(f_contestnr);

        // Was database empty and is the used deleted all MDI windows
        // This means new forms have to be opened for active bands.
        if (PrevActiveBands.Count == 0 && ActiveBands.Count != 0)
        {
          // create new forms for each active band
          mdiBandForms.DisplayMDIBands(this, ActiveBands, f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);
        }
        else
        {
          // Refresh the present MDI forms with new datatables. 
          mdiBandForms.UpdateMDIBands(this);
        }

        // And restart the timer.
        StartUpdateTimer(updateTime, nrofSteps);
      }
    }

    // Force update when probress bar is clicked.
    private void toolStripProgressBar1_Click(object sender, EventArgs e)
    {
      // This runs the timer1_Tick refresh immediately, and the countdown restarts from full
      // afterwards.
      DbAccess.GetStatisticsTable(dtLog, f_contestnr);
      DbAccess.GetStatisticsTotalTable(dtTotalLog, f_contestnr);
      // Get operator list in case new operators are added
      operatorList = DbAccess.GetOperatorList(f_contestnr);

      // Find out which bands are active, and create a list of active bands
      RefreshActiveBandList(f_contestnr);

      // Forms are created only when the band set goes from empty to non-empty, such as the first
      // QSO in an empty contest. Otherwise the existing forms redraw from the refilled tables, the
      // same rule timer1_Tick uses.
      if (PrevActiveBands.Count == 0 && ActiveBands.Count != 0)
      {
        // create new forms for each active band
        mdiBandForms.DisplayMDIBands(this, ActiveBands, f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);
      }
      else
      {
        mdiBandForms.UpdateMDIBands(this);
      }

      // And restart the timer.
      StartUpdateTimer(updateTime, nrofSteps);
    }

    #endregion // Timer Handling

    #region Band Selection

    /// <summary>
    /// PopulateActiveBandList must run before UpdateToolstrip, because it moves the old band set
    /// into PrevActiveBands, whose buttons UpdateToolstrip then removes.
    /// </summary>
    private void RefreshActiveBandList(int contestNr)
    {
      // Current list of active bands become previous, and get new list of active bands
      PopulateActiveBandList(contestNr);
      // Update toolstrip items with new band list
      UpdateToolstrip();

      // if no records in database notify user
      if (dtLog.Rows.Count == 0)
      {
        errorProvider1.SetError(tsCbxContestList.Control, "contest contains ZERO qso's, after logging " +
          "a QSO wait for update timer to expire or press UPDATE NOW");
      }
      else
      {
        errorProvider1.SetError(tsCbxContestList.Control, "");
      }
 
    }


    private void UpdateToolstrip()
    {
      // Remove all toolstrip items in the group BAND.
      aToolstrip.RemoveToolstripItemByBandList(PrevActiveBands, MyToolStrip);

      // add new group of active bands
      aToolstrip.AddToolstripItemByBandList(ActiveBands, MyToolStrip);
    }

    /// <summary>
    /// The old set is copied out before ActiveBands is replaced, because the toolstrip still shows
    /// buttons for those bands.
    /// </summary>
    private void PopulateActiveBandList(int contestNr)
    {
      PrevActiveBands.Clear();
      foreach (KeyValuePair<float, bool> band in ActiveBands)
      {
        PrevActiveBands.Add(band.Key, band.Value);
      }

      // This is a fresh list from the log. Bands that exist only in the goal file are added below
      // with the value false.
      ActiveBands = DbAccess.GetActiveBandList(f_contestnr);

      // And get additional bandinfo if goal enabled;
      if (dsGoal != null)
      {
        // get unique band list, to fine bands not found in the ContestLog (QSO)
        DataView dv = new DataView(dsGoal.Tables["goal_byband"]);
        dv.Sort = "bnd DESC";

        float prevBand = (float)0.00;
        foreach (DataRowView row in dv)
        {
          // These unboxing casts require the goal file's bnd column to be stored as float, and any
          // other stored type throws InvalidCastException. The descending sort lets prevBand skip
          // repeated bands.
          if ((float)row["bnd"] != prevBand)
          {
            prevBand = (float)row["bnd"];
            if (!ActiveBands.ContainsKey(prevBand))
            {
              ActiveBands.Add(prevBand, false);
            }
              
          }
        }

        // Key -1 stands for the total form and is added only when goal_total has rows.
        if (dsGoal.Tables["goal_total"].Rows.Count != 0)
        {
          // always display total 
          if (!ActiveBands.ContainsKey(-1))
          {
            ActiveBands.Add(-1, false);
          }
        }
      }
    }

    // New MDI forms for all visible/active bands shoul be created.
    private void BandToolstripButton_Click(string bndbutton)
    {
      // Display all active band forms
      switch (bndbutton)
      {
        // display all forms
        case "All":
          mdiBandForms.DisplayMDIBands(this, ActiveBands, f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);
          break;
        case "None":
          // visualize) totals checked
          mdiBandForms.ClearMDIBands(this);
          break;
        // Any other name is a band number parsed with the current culture. Shift passes false
        // instead of true as the second argument.
        default:
          // check shift key
          if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
          {
            // Invert the band mode
            mdiBandForms.DisplayMDIBand(this,false, (float)Convert.ToDecimal(bndbutton), f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);
          }
          else
          {
            // only update the band mode
            mdiBandForms.DisplayMDIBand(this, true, (float)Convert.ToDecimal(bndbutton), f_graphType, dtLog, dtTotalLog, f_operatorData, dsGoal, contestName);
          }
          break;
      }
    }

    #endregion // Band Selection

    #region Menu event handling

    // Update interval manually set via menu 
    // 2,5,10,20 minutes or Manual
    private void UpdateIntervalToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Tag must hold the interval in whole minutes as a string. "0" turns automatic updating off.
      updateTime = Convert.ToInt32((string)((ToolStripMenuItem)sender).Tag);
      nrofSteps = updateTime * 20;
      StartUpdateTimer(updateTime, nrofSteps);
    }

    private void ChangeGraphType()
    {
      // loop all display all forms
      mdiBandForms.UpdateMDIBands(this, f_graphType,f_operatorData);
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void tsbtnOpen_Click(object sender, EventArgs e)
    {
      // Open current directory
      openFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
      // But first check if it is installed in default N1MM+Data directory
      String Defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\N1MM Logger+\Databases";
      // The Documents folder path is used only when it exists; otherwise the dialog starts beside
      // the executable.
      if (System.IO.Directory.Exists(Defaultpath))
      {
        openFileDialog1.InitialDirectory = Defaultpath ;
      }

      // Only display sqlite siles not the *-journal
      openFileDialog1.Filter = "logger database files(*.mdb; *.s3db)|*.mdb;*.s3db";
      openFileDialog1.FilterIndex = 1;
      openFileDialog1.RestoreDirectory = true;
      openFileDialog1.FileName = string.Empty ;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {

        // The order matters: the file name comes first, then the contest list and a saved config.
        // Old forms are cleared before FormStatisticsInit builds new ones.
        dbLoc = openFileDialog1.FileName;
        DbAccess.DbFileName = dbLoc;
        f_contestnr = PopulateContestSel();
        this.Text = dbLoc;
        StoreConfig();

        // The database file has been changed, MDI form are still visible, ...
        mdiBandForms.ClearMDIBands(this);

        FormStatisticsInit();
        StartUpdateTimer(updateTime, nrofSteps);

        // Enable all screen elements 
        tsCbxContestList.Enabled = true;
        tsCbxLayout.Enabled = true;
        tsCbxGraphType.Enabled = true;
        tsCbxUpdateTime.Enabled = true;
        this.MyToolStrip.Items["-2"].Enabled = true;
        this.MyToolStrip.Items["All"].Enabled = true;
        toolStripSplitButton1.Enabled = true;
        toolStripProgressBar1.Enabled = true;
        cbxOp.Enabled = true;
        tsbtnGoal.Enabled = true;
      }
    }

    private void tsCbxContestList_DropDownClosed(object sender, EventArgs e)
    {
     ComboBox myCBX = tsCbxContestList.Control as ComboBox;
      // SelectedValue is an object, so this unboxing only succeeds if ContestNr is stored as
      // Int16.
      f_contestnr = (Int16)myCBX.SelectedValue; // determines query for graphics

      //  8/9/2012 indicate which contest is showed
      contestName = tsCbxContestList.Text;
      StoreConfig();

      // The database file has been changed, MDI form are still visible, ...
      mdiBandForms.ClearMDIBands(this);

      // This reloads whenever the list closes, even if the same contest is still selected.
      FormStatisticsInit();
    }

    private void helpToolStripButton_Click(object sender, EventArgs e)
    {
      AboutBox1 aboutBox = new AboutBox1();
      aboutBox.ShowDialog();
    }

    private void tsCbxGraphType_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (tsCbxGraphType.SelectedItem.ToString())
      {
        case "QSO's":
          // These keys select the plotted column. "pointsXmult" is also a column name in dtLog and
          // dtTotalLog.
          f_graphType = "qso";
          break;
        case "Multipliers":
          f_graphType = "mult";
          break;
        case "Points":
          f_graphType = "points";
          break;
        case "Mult*Points":
          f_graphType = "pointsXmult";
          break;
      }
      ChangeGraphType();
    }

    private void tsCbxLayout_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (tsCbxLayout.SelectedItem.ToString())
      {
        case "Vertical":
          mdiBandForms.SetMDILayout(this, MdiLayout.TileVertical);
          break;
        case "Horizontal":
          mdiBandForms.SetMDILayout(this, MdiLayout.TileHorizontal);
          break;
        case "Cascade":
          mdiBandForms.SetMDILayout(this, MdiLayout.Cascade);
          break;
      }
    }

    private void cbxOp_Click(object sender, EventArgs e)
    {
      f_operatorData = cbxOp.Checked;
      ChangeGraphType();
    }

    private void tsCbxLayout_MouseHover(object sender, EventArgs e)
    {
      switch (tsCbxLayout.SelectedItem.ToString())
      {
        case "Vertical":
          mdiBandForms.SetMDILayout(this, MdiLayout.TileVertical);
          break;
        case "Horizontal":
          mdiBandForms.SetMDILayout(this, MdiLayout.TileHorizontal);
          break;
        case "Cascade":
          mdiBandForms.SetMDILayout(this, MdiLayout.Cascade);
          break;
      }
    }

    private void tsCbxUpdateTime_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (tsCbxUpdateTime.SelectedItem.ToString())
      {
        case "2 min":
          updateTime = 2;
          nrofSteps = updateTime * 20;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
        case "5 min":
          updateTime = 5;
          nrofSteps = updateTime * 20;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
        case "10 min":
          updateTime = 10;
          nrofSteps = updateTime * 20;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
        case "20 min":
          updateTime = 20;
          nrofSteps = updateTime * 20;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
        case "60 min":
          updateTime = 60;
          nrofSteps = updateTime * 20;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
        case "Manual":
          // nrofSteps keeps its old value, and it is not used while the timer is off.
          updateTime = 0;
          StartUpdateTimer(updateTime, nrofSteps);
          break;
      }
    }

    #endregion // Menu event handling

    private void tsbtnGoal_Click(object sender, EventArgs e)
    {
      // Get log start time or current time
      DateTime logStart;
      // Row 0 of dtTotalLog is passed as the log start, and an empty log falls back to the current
      // time.
      if (dtTotalLog.Rows.Count != 0)
      {
        logStart = (DateTime)dtTotalLog.Rows[0]["date_time"];
      }
      else
      {
        logStart = DateTime.Now;
      }

      // Call FormGoal 
      FormGoal formGoal = new FormGoal(logStart);
      formGoal.ShowDialog();

     // Goal settings are read back whatever the dialog result was, and the forms are then rebuilt
     // with them.
     f_GoalFileName = formGoal.GoalFileName;
     f_GoalEnabled = (formGoal.GoalAccumEnabled || formGoal.GoalHourlyEnabled);

     // Selected Active data and display Goals (if any)
     mdiBandForms.ClearMDIBands(this);
     FormStatisticsInit();
      
    }

    private void FormStatistics_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Settings are saved on every close, however it is triggered.
      StoreConfig();
    }

    private void tsBtnScaling_Click(object sender, EventArgs e)
    {
      // The dialog works on this copy. Settings change only after an OK result.
      YaxisManualValues yManualValues = new YaxisManualValues();

      // Get user settings and create class YaxisManualValues
      yManualValues.YaxisManualTotalMult = Properties.Settings.Default.YaxisManualTotalMult;
      yManualValues.YaxisManualTotalPoint = Properties.Settings.Default.YaxisManualTotalPoints;
      yManualValues.YaxisManualTotalQSO = Properties.Settings.Default.YaxisManualTotalQSO;
      yManualValues.YaxisManualTotalScore = Properties.Settings.Default.YaxisManualTotalScore;
      yManualValues.YaxisManualBandMult = Properties.Settings.Default.YaxisManualBandMult;
      yManualValues.YaxisManualBandPoint = Properties.Settings.Default.YaxisManualBandPoints;
      yManualValues.YaxisManualBandQSO = Properties.Settings.Default.YaxisManualBandQSO;
      yManualValues.YaxisManualBandScore = Properties.Settings.Default.YaxisManualBandScore;
      yManualValues.YaxisManualTotalAccumMult = Properties.Settings.Default.YaxisManualTotalAccumMult;
      yManualValues.YaxisManualTotalAccumPoint = Properties.Settings.Default.YaxisManualTotalAccumPoints;
      yManualValues.YaxisManualTotalAccumQSO = Properties.Settings.Default.YaxisManualTotalAccumQSO;
      yManualValues.YaxisManualTotalAccumScore = Properties.Settings.Default.YaxisManualTotalAccumScore;
      yManualValues.YaxisManualAccumMult = Properties.Settings.Default.YaxisManualAccumMult;
      yManualValues.YaxisManualAccumPoint = Properties.Settings.Default.YaxisManualAccumPoints;
      yManualValues.YaxisManualAccumQSO = Properties.Settings.Default.YaxisManualAccumQSO;
      yManualValues.YaxisManualAccumScore = Properties.Settings.Default.YaxisManualAccumScore;

      // Call FormScaling
      FormScaling formScaling = new FormScaling ();
      formScaling.XaxisScaleMode = Properties.Settings.Default.XaxisScaleMode;
      formScaling.YaxisScaleMode = Properties.Settings.Default.YaxisScaleMode;
      formScaling.YaxisManualValues = yManualValues;
      formScaling.XaxisManualEndDateTime = Properties.Settings.Default.XaxisManualEndDateTime;
      formScaling.XaxisManualStartDateTime = Properties.Settings.Default.XaxisManualStartDateTime;
      formScaling.showPointValues = Properties.Settings.Default.ShowPointValues;

   
      // A result other than OK leaves every stored setting untouched.
      DialogResult ret = formScaling.ShowDialog();

      // check value to be returned and display properly!
      if (ret == DialogResult.OK)
      {
        // Update changes in settings
        Properties.Settings.Default.XaxisScaleMode = formScaling.XaxisScaleMode;
        Properties.Settings.Default.YaxisScaleMode = formScaling.YaxisScaleMode;
        Properties.Settings.Default.XaxisManualEndDateTime = formScaling.XaxisManualEndDateTime;
        Properties.Settings.Default.XaxisManualStartDateTime = formScaling.XaxisManualStartDateTime;
        
        // The values are read back from the dialog because btnOK_Click writes the accepted numbers
        // into its own field.
        yManualValues = formScaling.YaxisManualValues;
        Properties.Settings.Default.YaxisManualTotalMult = yManualValues.YaxisManualTotalMult;
        Properties.Settings.Default.YaxisManualTotalPoints = yManualValues.YaxisManualTotalPoint;
        Properties.Settings.Default.YaxisManualTotalQSO = yManualValues.YaxisManualTotalQSO;
        Properties.Settings.Default.YaxisManualTotalScore = yManualValues.YaxisManualTotalScore;
        Properties.Settings.Default.YaxisManualBandMult = yManualValues.YaxisManualBandMult;
        Properties.Settings.Default.YaxisManualBandPoints = yManualValues.YaxisManualBandPoint;
        Properties.Settings.Default.YaxisManualBandQSO = yManualValues.YaxisManualBandQSO;
        Properties.Settings.Default.YaxisManualBandScore = yManualValues.YaxisManualBandScore;
        Properties.Settings.Default.YaxisManualTotalAccumMult = yManualValues.YaxisManualTotalAccumMult;
        Properties.Settings.Default.YaxisManualTotalAccumPoints = yManualValues.YaxisManualTotalAccumPoint;
        Properties.Settings.Default.YaxisManualTotalAccumQSO = yManualValues.YaxisManualTotalAccumQSO;
        Properties.Settings.Default.YaxisManualTotalAccumScore = yManualValues.YaxisManualTotalAccumScore;
        Properties.Settings.Default.YaxisManualAccumMult = yManualValues.YaxisManualAccumMult;
        Properties.Settings.Default.YaxisManualAccumPoints = yManualValues.YaxisManualAccumPoint;
        Properties.Settings.Default.YaxisManualAccumQSO = yManualValues.YaxisManualAccumQSO;
        Properties.Settings.Default.YaxisManualAccumScore = yManualValues.YaxisManualAccumScore;
        Properties.Settings.Default.ShowPointValues = formScaling.showPointValues;
        Properties.Settings.Default.Save();
        
        // The band forms are redrawn so the new scaling takes effect.
        ChangeGraphType();

      }
    }

  }
}
