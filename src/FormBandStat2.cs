/*
 * Shows contest log statistics in one of two modes picked by the band value: -2 fills a per-band
 * table of QSO, multiplier, point and score totals with a summary line, and any other value draws
 * a ZedGraph chart of one measure per hour over time. Callers set the static tables dtByBand,
 * dtTotal and dsGoal, plus graphType, contestName and OperatorData, before the form loads or
 * before UpdateWindow is called. Each update copies the three tables into GraphCalc's static
 * fields, then asks GraphCalc for every number, date range and data view. For charts, UpdateGraph
 * clears the pane and works out log and goal date ranges. CreateGraph then adds per-hour bars, an
 * accumulated line on the second Y axis and optional goal lines, and fixes the axis scales from
 * user settings. The all-bands date fields are static, so a chart update in any instance sets the
 * contest span that the statistics text later uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Athena
{
    public partial class FormBandStat2 : Form
    {
        /// <summary>
        /// Band selector: -1 titles the chart as the total of all bands, -2 switches the form to
        /// the statistics table, and any other value is shown as a band in MHz.
        /// </summary>
        private float f_band = 0;
        /// <summary>
        /// Chooses the measure in CreateGraph; only "qso", "mult", "points" and "pointsXmult" add
        /// curves, and any other value leaves the pane with axis setup but no series.
        /// </summary>
        private String f_graphtype;
        private String f_contestName;

        /// <summary>
        /// Date range for this form's band, merged from the log and goal ranges below; CreateGraph
        /// may push the end out when the span is under six hours.
        /// </summary>
        private DateTime f_StartDateThisBand, f_EndDateThisBand;
        private DateTime f_StartDateThisBandGoal, f_EndDateThisBandGoal;
        private DateTime f_StartDateThisBandLog, f_EndDateThisBandLog;

        /// <summary>
        /// Static, so every instance shares these; UpdateGraph writes them and UpdateStatistic
        /// reads the start and end to get the contest length. Until some graph update has run they
        /// hold DateTime's default, which gives a zero span.
        /// </summary>
        public static DateTime f_StartDateAllBands, f_EndDateAllBands;
        public static DateTime f_StartDateAllBandsGoal, f_EndDateAllBandsGoal;
        public static DateTime f_StartDateAllBandsLog, f_EndDateAllBandsLog;

        /// <summary>
        /// When true, charts show one stacked bar series per operator instead of a single bar
        /// series; exposed through OperatorData.
        /// </summary>
        private bool f_stacked = false;

        /// <summary>
        /// Static inputs set by the caller and handed to GraphCalc at the start of every update;
        /// dsGoal may be null, and then AddGoalCurve draws nothing.
        /// </summary>
        public static DataTable dtByBand;
        public static DataTable dtTotal;
        public static DataSet dsGoal;

        /// <summary>
        /// The control's own pane, captured in CreateGraph; the graph-building methods and the load
        /// handler rely on it being set there first.
        /// </summary>
        private GraphPane myPane;

        /// <summary>
        /// Palette for stacked operator bars, indexed by the operator's position in
        /// GraphCalc.OperatorList.
        /// </summary>
        private Color[] aColor;
        private Properties.Settings mySettings;

        public bool OperatorData
        {
            get { return f_stacked; }
            set { f_stacked = value; }
        }

        public float band
        {
            get { return f_band; }
            set { f_band = value; }
        }
        public String contestName
        {
            set { f_contestName = value; }
        }
        public String graphType
        {
            get { return f_graphtype; }
            set { f_graphtype = value; }
        }
        /// <summary>
        /// Load and UpdateWindow both branch on the band passed here (or later set through band);
        /// graphType and contestName are set separately through their properties.
        /// </summary>
        public FormBandStat2(float bnd)
        {
            InitializeComponent();
            aColor = GetColorArray();
            this.f_band = bnd;
            mySettings = Athena.Properties.Settings.Default;
        }
        /// <summary>
        /// Rebuilds the chart from scratch: curves are cleared first, so repeated calls replace the
        /// series rather than adding more.
        /// </summary>
        private void UpdateGraph()
        {
            ClearPane();
            // GraphCalc keeps these in static fields, so they must be pushed in before any query
            // below; another instance may have pointed GraphCalc at other tables since this form's
            // last update.
            GraphCalc.dt_groupedBandAndOp = dtByBand;
            GraphCalc.dt_groupedOp = dtTotal;
            GraphCalc.ds_goal = dsGoal;
            if (f_band == -1)
            {
                this.Text = f_contestName + " , Total of all bands"; 
            }
            else
            {
                this.Text = f_contestName + " , Band: " + band.ToString();
            }
            // Log and goal ranges are fetched separately for all bands and for this band, then
            // merged below so the X axis can cover both worked contacts and the planned goal.
            f_StartDateAllBandsLog = GraphCalc.StartDate();
            f_EndDateAllBandsLog = GraphCalc.EndDate();
            f_EndDateThisBandLog = GraphCalc.EndDate(f_band);
            f_StartDateThisBandLog = GraphCalc.StartDate(f_band);
            f_StartDateAllBandsGoal = GraphCalc.StartDateGoal();
            f_EndDateAllBandsGoal = GraphCalc.EndDateGoal();
            f_EndDateThisBandGoal = GraphCalc.EndDateGoal(f_band);
            f_StartDateThisBandGoal = GraphCalc.StartDateGoal(f_band);


            // Starts are merged through GraphCalc.FirstNotMinDate and ends through
            // GraphCalc.LastNotMinDate; the results feed the X axis range modes in CreateGraph.
            f_StartDateAllBands = GraphCalc.FirstNotMinDate(f_StartDateAllBandsLog, f_StartDateAllBandsGoal);
            f_EndDateAllBands = GraphCalc.LastNotMinDate(f_EndDateAllBandsLog, f_EndDateAllBandsGoal);
            f_EndDateThisBand = GraphCalc.LastNotMinDate(f_EndDateThisBandLog, f_EndDateThisBandGoal);
            f_StartDateThisBand = GraphCalc.FirstNotMinDate(f_StartDateThisBandLog, f_StartDateThisBandGoal);


            // CreateGraph adds curves and sets scales; SetSize then fills the client area, and the
            // final AxisChange and Invalidate apply any manual Y maximum and repaint.
            CreateGraph(zedGraphControl1);
            SetSize();
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
            // Point value tooltips follow the user setting each time the graph is rebuilt.
            zedGraphControl1.IsShowPointValues = Properties.Settings.Default.ShowPointValues;
        }
        /// <summary>
        /// Public refresh entry point for when the source tables change; it uses the same -2 test
        /// as the load handler to choose the statistics table or the chart.
        /// </summary>
        public void UpdateWindow()
        {
            if (f_band == -2)
            {
                UpdateStatistic();
                return;
            }
            UpdateGraph();
        }
        /// <summary>
        /// Fills the grid with one row per band from GraphCalc.BandList plus a bold Total row,
        /// sizes the grid to those rows, and writes a one-line summary into the text box below.
        /// </summary>
        private void UpdateStatistic()
        {
            GraphCalc.dt_groupedBandAndOp = dtByBand;
            GraphCalc.dt_groupedOp = dtTotal;
            GraphCalc.ds_goal = dsGoal;
            Text = "Statistics";
            dataGridView1.Rows.Clear();
            DataGridViewRow dr;
            foreach (float band in GraphCalc.BandList())
            {
                dr = new DataGridViewRow();
                dr.CreateCells(dataGridView1);
                dr.Cells[0].Value = band;
                dr.Cells[1].Value = GraphCalc.QsoTotal(band);
                dr.Cells[2].Value = GraphCalc.MultTotal(band);
                int points = GraphCalc.PointsTotal(band);
                // Points and score are stored as text from ConvertToEngineering, so the N0 column
                // format does not change them; QSO and MULT stay numeric.
                dr.Cells[3].Value = ConvertToEngineering(points);
                // The multiplier is read back from its cell and unboxed as int, so each band's
                // score is that band's points times its multipliers.
                dr.Cells[4].Value = ConvertToEngineering(points * (int)dr.Cells[2].Value);
                dataGridView1.Rows.Add(dr);
            }
            dr = new DataGridViewRow();
            dr.CreateCells(dataGridView1);
            dr.DefaultCellStyle.Font = new Font("Arial", 8, FontStyle.Bold);
            dr.Cells[0].Value = "Total";
            // The Total row passes -1 to GraphCalc, and its score is total points times total
            // multipliers, not the sum of the per-band scores above.
            int qso = GraphCalc.QsoTotal(-1);
            dr.Cells[1].Value = qso;
            int mult = GraphCalc.MultTotal(-1);
            dr.Cells[2].Value = mult;
            int point = GraphCalc.PointsTotal(-1);
            dr.Cells[3].Value = ConvertToEngineering(point);
            int score = point * mult;
            dr.Cells[4].Value = ConvertToEngineering(score);
            dataGridView1.Rows.Add(dr);
            // Height is set to the visible rows plus the header and 2 pixels, so the top-docked
            // grid shows no empty area and the fill-docked text box takes the rest of the panel.
            int height = dataGridView1.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
            int headerHeight = dataGridView1.ColumnHeadersHeight;

            dataGridView1.Height = height + headerHeight + 2; // +2 for line
            
            // The box is cleared so repeated updates do not stack summaries, and it is switched to
            // multiline here.
            textBox1.Clear();
            textBox1.Multiline = true;

            // Contest length comes from the static all-bands range written by UpdateGraph, not
            // from the tables used above.
            TimeSpan contestTime = f_EndDateAllBands.Subtract(f_StartDateAllBands);
            // Requiring score > 0 also means point and mult are non-zero, so the divisions below
            // cannot divide by zero; the single & evaluates both tests.
            if ((score > 0) & (qso > 0))
            {
                // Example: 1000 QSOs, 100 mults, 500 points and 50000 score over 1440 minutes give
                // pointPercent 1, qsoPerMult 10 and TimePerMult 1440 × 10 / 1000 = 14.4 minutes,
                // which is contest minutes per multiplier.
                float pointPercent = 100 * (float)point / (float)score;
                float qsoPerMult = (float)qso / (float)mult;
                float TimePerMult = (float)contestTime.TotalMinutes * qsoPerMult / (float)qso;
                string str = string.Format("1 MULT will add {0} ({1:##0.#}%) to score and equals {2:##0} minutes and/or {3:#0} qso's",
                    point, pointPercent, TimePerMult, qsoPerMult);
                textBox1.AppendText(str + Environment.NewLine);
            }
        }
        /// <summary>
        /// Divides by 1000 while the value is at least 1000, at most twice, and appends K or M.
        /// Example: 1234567 → 1234.567 (K) → 1.234567 (M) → "1.2 M"; 999 gives "999 " with a
        /// trailing space; 2500000000 stops at "2500 M".
        /// </summary>
        private string ConvertToEngineering(double dnumber)
        {
            string[] suffixes = { "", "K", "M" };
            int i;
            for (i = 0; dnumber >= 1000 && i < suffixes.Length - 1; dnumber /= 1000, i++)
            {
            }
            return (string.Format("{0} {1}", dnumber.ToString("0.#"), suffixes[i]));
        }
        private void  FormBandStat2_Load(object sender, EventArgs e)
        {
            // Graph and statistics views share the form: one of the graph control and the panel is
            // shown and the other hidden.
            if (f_band != -2)
            {
                zedGraphControl1.Visible = true;
                panel1.Visible = false;
                UpdateGraph();
                // Hooked after UpdateGraph because myPane is only set inside CreateGraph; the hook
                // and label settings are applied once here, not on each UpdateWindow.
                myPane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XScaleFormatEvent);
                // Vertical tick labels placed inside the axis leave room for the hourly date
                // labels.
                myPane.XAxis.Scale.FontSpec.Angle = 90;
                myPane.XAxis.Scale.Align = AlignP.Inside;                
            }
            else
            {
                zedGraphControl1.Visible = false;
                panel1.Visible = true;
                UpdateStatistic();
            }
        }
        /// <summary>
        /// Tick values are OLE Automation dates; ticks at midnight and the first tick show day,
        /// month and time, and all other ticks show only hours and minutes.
        /// </summary>
        public  string XScaleFormatEvent (GraphPane pane, Axis axis, double val, int index)
        {
            DateTime dt = DateTime.FromOADate(val);
            if (dt.Hour == 0 || index == 0)
            {
                return dt.ToString("dd-MMM-HH:mm");
            }
            return dt.ToString("HH:mm");                    
        }
        /// <summary>
        /// Places the chart at the origin and sizes it to the whole client area; runs after each
        /// rebuild and on every resize.
        /// </summary>
        private void SetSize()
        {
            zedGraphControl1.Location = new Point(0, 0);
            zedGraphControl1.Size = new Size(ClientRectangle.Width, ClientRectangle.Height);
        }     
        /// <summary>
        /// Adds QSO series to myPane from GraphCalc views whose timestamp column is X, total the
        /// per-hour value and total_acc the running total; the other graph methods follow the same
        /// pattern with their own views.
        /// </summary>
        public void QSOGraph()
        {
            if (!f_stacked)
            {
                // Single view: per-hour bars on the left Y axis and a red accumulated line on Y2,
                // both built from the same band view.
                DataSourcePointList spl = new DataSourcePointList();
                spl.DataSource = GraphCalc.QsoDataView(f_band);
                spl.XDataMember = "timestamp";
                spl.YDataMember = "total";
                spl.ZDataMember = null;
                BarItem myCurve1 = myPane.AddBar("QSO", spl, Color.LightBlue);
                myCurve1.IsY2Axis = false;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.QsoDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("QSO accumulated", spl2, Color.Red, SymbolType.Diamond);
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                // Goal curves come from the matching goal view and are drawn only when goals are
                // loaded and enabled in settings.
                AddGoalCurve(GraphCalc.QsoGoalDataView(f_band));
                myPane.YAxis.Color = Color.Blue;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : QSO";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Blue;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                // CurveList.Move clamps the large offset to the end of the list, and ZedGraph
                // draws list items from last to first, so the bars end up behind the lines.
                myPane.CurveList.Move(myPane.CurveList.IndexOf (myCurve1), 999);
            }
            else
            {
                myPane.YAxis.Color = Color.Black;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : QSO";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                
                // Stacked view: the accumulated line and goals go in first, then one bar series
                // per operator, which stack within each hour slot.
                myPane.BarSettings.Type = BarType.Stack;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.QsoDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("QSO accumulated", spl2, Color.Red, SymbolType.Diamond);
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.QsoGoalDataView(f_band));
                // Each operator gets its own filtered view from GraphCalc and the colour at its
                // list position in the 20-entry palette.
                List<String> OperatorList = GraphCalc.OperatorList(f_band);
                for (int i = 0; i < OperatorList.Count; i++)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = GraphCalc.QsoDataView(f_band, OperatorList[i]);
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total";
                    spl.ZDataMember = null;
                    myPane.AddBar(OperatorList[i], spl, aColor[i]);
                }
            }
        }
        /// <summary>
        /// Same layout as QSOGraph using the multiplier views; the accumulated line is labelled
        /// differently in the single and stacked views.
        /// </summary>
        public void MultGraph()
        {
            if (!f_stacked)
            {
                DataSourcePointList spl = new DataSourcePointList();
                spl.DataSource = GraphCalc.MultDataView(f_band);
                spl.XDataMember = "timestamp";
                spl.YDataMember = "total";
                spl.ZDataMember = null;
                BarItem myCurve1 = myPane.AddBar("Mults", spl, Color.LightBlue);
                myCurve1.IsY2Axis = false;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.MultDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Multipliers accumulated", spl2, Color.Red,SymbolType.Diamond ); 
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.MultGoalDataView(f_band));
                myPane.YAxis.Color = Color.Blue;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Multipliers";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Blue;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.CurveList.Move(myPane.CurveList.IndexOf(myCurve1), 999);
            }
            else
            {
                myPane.YAxis.Color = Color.Black;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Multipliers";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.BarSettings.Type = BarType.Stack;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.MultDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Mult accumulated", spl2, Color.Red, SymbolType.Diamond);  
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.MultGoalDataView(f_band));
                List<String> OperatorList = GraphCalc.OperatorList(f_band);
                for (int i = 0; i < OperatorList.Count; i++)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = GraphCalc.MultDataView(f_band, OperatorList[i]);
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total";
                    spl.ZDataMember = null;
                    myPane.AddBar(OperatorList[i], spl, aColor[i]);
                }
            }
        }
        /// <summary>
        /// Same layout as QSOGraph using the points views and the points goal view.
        /// </summary>
        public  void PointsGraph()
        {
            if (!f_stacked)
            {
                DataSourcePointList spl = new DataSourcePointList();
                spl.DataSource = GraphCalc.PointsDataView(f_band);
                spl.XDataMember = "timestamp";
                spl.YDataMember = "total";
                spl.ZDataMember = null;
                BarItem myCurve1 = myPane.AddBar("Points per hour", spl, Color.LightBlue);
                myCurve1.IsY2Axis = false;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.PointsDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Points accumulated", spl2, Color.Red, SymbolType.Diamond);  
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.PointsGoalDataView(f_band));
                myPane.YAxis.Color = Color.Blue;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Points";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Blue;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.CurveList.Move(myPane.CurveList.IndexOf(myCurve1), 999);
            }
            else
            {
                myPane.YAxis.Color = Color.Black;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Points";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.BarSettings.Type = BarType.Stack;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.PointsDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Points accumulated", spl2, Color.Red, SymbolType.Diamond);  
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.PointsGoalDataView(f_band));
                List<String> OperatorList = GraphCalc.OperatorList(f_band);
                for (int i = 0; i < OperatorList.Count; i++)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = GraphCalc.PointsDataView(f_band, OperatorList[i]);
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total";
                    spl.ZDataMember = null;
                    myPane.AddBar(OperatorList[i], spl, aColor[i]);
                }
            }
        }
        /// <summary>
        /// Same layout as QSOGraph using the score views; CreateGraph selects it for the
        /// pointsXmult graph type.
        /// </summary>
        public  void ScoreGraph()
        {
            if (!f_stacked)
            {
                DataSourcePointList spl = new DataSourcePointList();
                spl.DataSource = GraphCalc.ScoreDataView(f_band);
                spl.XDataMember = "timestamp";
                spl.YDataMember = "total";
                spl.ZDataMember = null;
                BarItem myCurve1 = myPane.AddBar("Score", spl, Color.LightBlue);
                myCurve1.IsY2Axis = false;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.ScoreDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Score accumulated", spl2, Color.Red, SymbolType.Diamond); 
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.ScoreGoalDataView(f_band));
                myPane.YAxis.Color = Color.Blue;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Score";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Blue;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.CurveList.Move(myPane.CurveList.IndexOf(myCurve1), 999);
            }
            else
            {
                myPane.YAxis.Color = Color.Black;
                myPane.Title.Text = f_contestName + "   " + f_band.ToString() + " MHz : Score";
                myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
                myPane.Y2Axis.Title.FontSpec.FontColor = Color.Red;
                myPane.BarSettings.Type = BarType.Stack;
                DataSourcePointList spl2 = new DataSourcePointList();
                spl2.DataSource = GraphCalc.ScoreDataView(f_band);
                spl2.XDataMember = "timestamp";
                spl2.YDataMember = "total_acc";
                LineItem myCurve2 = myPane.AddCurve("Score accumulated", spl2, Color.Red, SymbolType.Diamond);  
                myCurve2.Line.Width = 2;
                myCurve2.IsY2Axis = true;
                AddGoalCurve(GraphCalc.ScoreGoalDataView(f_band));                
                List<String> OperatorList = GraphCalc.OperatorList(f_band);
                for (int i = 0; i < OperatorList.Count; i++)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = GraphCalc.ScoreDataView(f_band, OperatorList[i]);
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total";
                    spl.ZDataMember = null;
                    myPane.AddBar(OperatorList[i], spl, aColor[i]);
                }
            }
        }
        /// <summary>
        /// Adds up to two goal lines from the given table: the accumulated goal in black on Y2 when
        /// GoalAccum is set, and the per-hour goal in blue on Y when GoalHourly is set. Nothing is
        /// added while dsGoal is null, whatever table is passed.
        /// </summary>
        private void AddGoalCurve(DataTable goalType)
        {
            if (dsGoal != null)
            {
                if (mySettings.GoalAccum)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = goalType;
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total_acc";
                    LineItem goalCurve = myPane.AddCurve("goal accumulated", spl, Color.Black, SymbolType.Square);  
                    goalCurve.Line.Width = 2;
                    goalCurve.IsY2Axis = true;
                }
                if (mySettings.GoalHourly)
                {
                    DataSourcePointList spl = new DataSourcePointList();
                    spl.DataSource = goalType;
                    spl.XDataMember = "timestamp";
                    spl.YDataMember = "total";
                    LineItem goalCurve = myPane.AddCurve("goal", spl, Color.Blue, SymbolType.Diamond);  
                    goalCurve.Line.Width = 2;
                    goalCurve.IsY2Axis = false;
                }
            }
        }
        /// <summary>
        /// Configures myPane for the current graph type and band: resets Y autoscaling, adds
        /// series, then fixes the X range from the scale mode setting and rounds the Y steps.
        /// </summary>
        public void CreateGraph(ZedGraphControl zgc)
        {
            myPane = zgc.GraphPane;
            // ResetAutoScale needs a Graphics for measuring text; it is disposed right after.
            Graphics g = CreateGraphics();
            myPane.YAxis.ResetAutoScale(myPane,g);
            myPane.Y2Axis.ResetAutoScale(myPane, g);
            g.Dispose();
            myPane.BarSettings.MinClusterGap = 0.5f;
            myPane.BarSettings.ClusterScaleWidth = 0.05;
            // Both Y axes start at zero; this is set again after AxisChange below because
            // autoscaling may move it.
            myPane.YAxis.Scale.Min = 0;
            myPane.Y2Axis.Scale.Min = 0;
            switch (f_graphtype)
            { 
                case "qso":
                    QSOGraph();
                    myPane.YAxis.Title.Text = "QSOs per hour";
                    myPane.Y2Axis.Title.Text = "Total QSO count";
                    break;
                case "mult":
                    MultGraph();
                    myPane.YAxis.Title.Text = "Mults per hour";
                    myPane.Y2Axis.Title.Text = "Total Mult count";
                    break;
                case "points":
                    PointsGraph();
                    myPane.YAxis.Title.Text = "Points per hour";
                    myPane.Y2Axis.Title.Text = "Total Points count";
                    break;
                case "pointsXmult":
                    ScoreGraph();
                    myPane.YAxis.Title.Text = "Points*Mults per hour";
                    myPane.Y2Axis.Title.Text = "Total Points times Mult";
                    break;
                default:
                    break; 
            }
            // Overrides the title the graph method just set, so the all-bands chart does not read
            // -1 MHz.
            if (f_band == -1)
            {
                myPane.Title.Text = f_contestName + "   ALL BANDS TOTAL";
            }
            myPane.XAxis.Title.Text = "Date";
            myPane.XAxis.Type = AxisType.Date;
            // Automatic X scaling is switched off; each scale mode below sets Min and Max, with
            // one-hour major and minor steps.
            myPane.XAxis.Scale.MinAuto = false;
            myPane.XAxis.Scale.MaxAuto = false;
            myPane.XAxis.Scale.MajorStepAuto = false;
            myPane.XAxis.Scale.MinorStepAuto = false;
            myPane.XAxis.Scale.MinorStep = 1;
            myPane.XAxis.Scale.MajorStep = 1;
            switch (mySettings.XaxisScaleMode)
            { 
                case XaxisScaleModes.thisband:
                    TimeSpan thisBandTime = f_EndDateThisBand.Subtract(f_StartDateThisBand);
                    // Short spans are widened: under six hours the end becomes start plus seven
                    // hours, so 12:00–15:00 becomes 12:00–19:00. The field itself changes and
                    // stays widened until UpdateGraph recomputes it.
                    if (thisBandTime.TotalHours < 6)
                    {
                        f_EndDateThisBand = f_StartDateThisBand.AddHours(7);
                    }
                    myPane.XAxis.Scale.Max = f_EndDateThisBand.ToOADate();
                    myPane.XAxis.Scale.Min = f_StartDateThisBand.ToOADate();
                    myPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    break;
                case XaxisScaleModes.allbands:
                    TimeSpan allBandsTime = f_EndDateAllBands.Subtract(f_StartDateAllBands);
                    if (allBandsTime.TotalHours < 6)
                    {
                        f_EndDateAllBands = f_StartDateAllBands.AddHours(7);
                    }
                    myPane.XAxis.Scale.Max = f_EndDateAllBands.ToOADate();
                    myPane.XAxis.Scale.Min = f_StartDateAllBands.ToOADate();
                    myPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    break;
                case XaxisScaleModes.thisbandfullday:
                    // Full-day modes run from midnight of the start day to midnight after the end
                    // day; an end at 15:30 gives a maximum at the following 00:00.
                    myPane.XAxis.Scale.Max = f_EndDateThisBand.Date.AddDays(1).ToOADate();
                    myPane.XAxis.Scale.Min = f_StartDateThisBand.Date.ToOADate();
                    myPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    break;
                case XaxisScaleModes.allbandsfullday:
                    myPane.XAxis.Scale.Max = f_EndDateAllBands.Date.AddDays(1).ToOADate();
                    myPane.XAxis.Scale.Min = f_StartDateAllBands.Date.ToOADate();
                    myPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    break;
                case XaxisScaleModes.manual:
                    // Manual mode takes both limits straight from the user settings.
                    myPane.XAxis.Scale.Max = mySettings.XaxisManualEndDateTime.ToOADate();
                    myPane.XAxis.Scale.Min = mySettings.XaxisManualStartDateTime.ToOADate();
                    myPane.XAxis.Scale.MajorUnit = DateUnit.Hour;
                    myPane.XAxis.Scale.MinorUnit = DateUnit.Hour;
                    break;
                // An unlisted mode leaves the X limits at whatever the pane already holds.
                default:
                    break;
            }
            // This format is the fallback; once the load handler hooks ScaleFormatEvent, that
            // handler supplies the label text.
            myPane.XAxis.Scale.Format = "dd-MMM-HH:mm";
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.Y2Axis.MajorTic.IsOpposite = false;
            myPane.Y2Axis.MinorTic.IsOpposite = false;
            myPane.Y2Axis.IsVisible = true;
            // The first AxisChange computes automatic Y steps; they are then rounded up to whole
            // numbers with minor steps a fifth of that, so 2.5 becomes 3 with minor 0.6, and the
            // second AxisChange applies them.
            zgc.AxisChange();
            
            myPane.YAxis.Scale.MajorStep = Math.Ceiling(myPane.YAxis.Scale.MajorStep);
            myPane.YAxis.Scale.MinorStep = myPane.YAxis.Scale.MajorStep / 5;
            myPane.YAxis.Scale.Min = 0;
            myPane.Y2Axis.Scale.MajorStep = Math.Ceiling(myPane.Y2Axis.Scale.MajorStep);
            myPane.Y2Axis.Scale.MinorStep = myPane.Y2Axis.Scale.MajorStep / 5;
            myPane.Y2Axis.Scale.Min = 0;
            zgc.AxisChange();
            // Manual Y maxima override the autoscaled tops last, chosen by graph type and by
            // whether the chart is the all-bands total (-1) or a single band.
            if (mySettings.YaxisScaleMode == YaxisScaleModes.manual)
            {
                switch (f_graphtype)
                {
                    case "qso":
                        if (f_band == -1)
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualTotalQSO;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualTotalAccumQSO;
                        }
                        else
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualBandQSO;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualAccumQSO;
                        }
                        break;
                    case "mult":
                        if (f_band == -1)
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualTotalMult;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualTotalAccumMult;
                        }
                        else
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualBandMult;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualAccumMult;
                        }
                        break;
                    case "points":
                        if (f_band == -1)
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualTotalPoints;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualTotalAccumPoints;
                        }
                        else
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualBandPoints;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualAccumPoints;
                        }
                        break;
                    case "pointsXmult":
                        if (f_band == -1)
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualTotalScore;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualTotalAccumScore;
                        }
                        else
                        {
                            myPane.YAxis.Scale.Max = mySettings.YaxisManualBandScore;
                            myPane.Y2Axis.Scale.Max = mySettings.YaxisManualAccumScore;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Only the curve list is cleared; axis settings, titles and the bar type stay as last set.
        /// </summary>
        public  void ClearPane()
        {
            zedGraphControl1.GraphPane.CurveList.Clear();
        }
        /// <summary>
        /// Fixed 20-colour palette; the colour for operator i is entry i.
        /// </summary>
        private Color[] GetColorArray()
        {           
            Color[] myColor = new Color[20]{
            Color.FromArgb(204,0,0), 
            Color.FromArgb(255,153,0), 
            Color.FromArgb(51,51,102),
            Color.FromArgb(0,255,0),
            Color.FromArgb(0,255,255),
            Color.FromArgb(51,102,255),
            Color.FromArgb(255,0,255),
            Color.FromArgb(102,0,102),
            Color.FromArgb(153,0,0), 
            Color.FromArgb(153,153,0), 
            Color.FromArgb(0,102,0), 
            Color.FromArgb(255,255,0),
            Color.FromArgb(102,51,0), 
            Color.FromArgb(204,204,204), 
            Color.FromArgb(0,0,0), 
            Color.FromArgb(102,204,255),
            Color.FromArgb(255,204,255),
            Color.FromArgb(255,255,204),
            Color.FromArgb(255,204,204),
            Color.FromArgb(153,255,204)
            };
            return myColor;
        }
        /// <summary>
        /// Keeps the chart filling the window whenever the form is resized.
        /// </summary>
        private void FormBandStat2_Resize(object sender, EventArgs e)
        {
            SetSize();
        }

        /// <summary>
        /// Runs each time ZedGraph builds its right-click menu, so the changes below are made again
        /// on every open.
        /// </summary>
        private void zedGraphControl1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            //first remove "Set Default Scale" from the context menu
            foreach (ToolStripMenuItem toolMenu in menuStrip.Items)
            {
                if ((String)toolMenu.Tag == "set_default")
                {
                    // The loop stops right after removing, since changing the collection during
                    // foreach would fail on the next step.
                    menuStrip.Items.Remove(toolMenu);
                    break;
                }
            }
            //add some text
            ToolStripMenuItem subItem = new ToolStripMenuItem();
            subItem.Text = "For display scaling: select Main menu \"Scaling\" button";
            // The added item has no click handler, so it only shows the message.
            menuStrip.Items.Add(subItem);
        }
    }
}
