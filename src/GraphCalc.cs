/*
 * Computes totals, date ranges and graph series from grouped log tables and optional goal tables
 * held in static fields, which callers must fill before calling. A band of -1 selects the all-band
 * table dt_groupedOp (or goal_total); any other value filters dt_groupedBandAndOp (or goal_byband)
 * by its bnd column. Series methods walk rows in order, fold consecutive rows with the same
 * date_time into one output row holding a per-time "total" and a running "total_acc", and return a
 * new DataTable. Score series share CalculateScore, which carries running points and multiplier
 * sums from one time group to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Athena {
    static class GraphCalc {
        /// <summary>
        /// Per-band, per-operator rows read here through the columns bnd, operator, date_time,
        /// count, mult and sumofpoints; it is not null-checked, so it must be set before any band
        /// other than -1 is queried.
        /// </summary>
        public static DataTable dt_groupedBandAndOp;
        /// <summary>
        /// All-band rows with the same columns apart from bnd; used whenever bnd is -1 and by the
        /// parameterless StartDate and EndDate.
        /// </summary>
        public static DataTable dt_groupedOp;
        /// <summary>
        /// Goal data with tables "goal_total" and "goal_byband"; when null, every goal method
        /// returns DateTime.MinValue or null.
        /// </summary>
        public static DataSet ds_goal;

        /// <summary>
        /// Returns each operator name once, in sorted order, for one band or, with -1, for all
        /// bands.
        /// </summary>
        public static List<string> OperatorList(float bnd)
        {
            List<string> opList = new List<string>();
            DataView dv;
            int colIndex;

            if (bnd != -1)
            {
                dv = new DataView(dt_groupedBandAndOp);
                // The filter text is built from bnd.ToString(), so it has to match how bnd values
                // appear in the table.
                dv.RowFilter = "bnd = '" + bnd.ToString() + "'";
                colIndex = dt_groupedBandAndOp.Columns.IndexOf("operator");
            }
            else
            {
                dv = new DataView(dt_groupedOp);
                colIndex = dt_groupedOp.Columns.IndexOf("operator");
            }

            // Sorting puts equal names next to each other, so comparing each row with the previous
            // name is enough to drop repeats; prevOp starts null, so the first row's name is
            // always added.
            dv.Sort = "operator";
            string prevOp = null;
            foreach (DataRowView myDataRowView in dv)
            {
                if (prevOp != (string)myDataRowView[colIndex])
                {
                    prevOp = (string)myDataRowView[colIndex];
                    opList.Add(prevOp);
                }
            }

            return opList;
        }

        /// <summary>
        /// Returns the distinct bands in ascending order; rows for one band repeat once per
        /// operator and time, and the sort makes them adjacent.
        /// </summary>
        public static List<float> BandList()
        {
            List<float> bandList = new List<float>();
            DataView dv = new DataView(dt_groupedBandAndOp);
            dv.Sort = "bnd";
            // float.MinValue is the "nothing seen yet" marker, so the first real band always
            // differs from it and is added.
            float prevBand = float.MinValue;
            foreach (DataRowView myDataRowView in dv)
            {
                if (prevBand != (float)myDataRowView["bnd"])
                {
                    prevBand = (float)myDataRowView["bnd"];
                    bandList.Add(prevBand);
                }
            }

            return bandList;
        }

        /// <summary>
        /// Adds up the count column over the selected rows; a band with no rows gives 0.
        /// </summary>
        public static int QsoTotal(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return 0;

            int total = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                total += Convert.ToInt32(dv[i]["count"]);
            }

            return total;
        }

        /// <summary>
        /// Adds up the mult column over the selected rows; a band with no rows gives 0.
        /// </summary>
        public static int MultTotal(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return 0;

            int total = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                total += Convert.ToInt32(dv[i]["mult"]);
            }

            return total;
        }

        /// <summary>
        /// Adds up the sumofpoints column over the selected rows; a band with no rows gives 0.
        /// </summary>
        public static int PointsTotal(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return 0;

            int total = 0;
            for (int i = 0; i < dv.Count; i++)
            {
                total += Convert.ToInt32(dv[i]["sumofpoints"]);
            }

            return total;
        }

        /// <summary>
        /// Takes the first row in the filtered view without sorting, so the result is the earliest
        /// time only when the table is stored in ascending date_time order.
        /// </summary>
        public static DateTime StartDate(float bnd)
        {
            if (bnd != -1)
            {
                DataView dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[0]["date_time"];
            }
            else return StartDate();
        }

        /// <summary>
        /// Unlike StartDate, this sorts the goal rows by date_time, so the first row is the
        /// earliest whatever the table order; with -1 it looks at goal_total only.
        /// </summary>
        public static DateTime StartDateGoal(float bnd)
        {
            if (ds_goal == null)
            {
                return DateTime.MinValue;
            }

            if (bnd != -1)
            {
                DataView dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[0]["date_time"];
            }
            else
            {
                DataView dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[0]["date_time"];
            }
        }

        /// <summary>
        /// Mirrors StartDate: the last row in table order stands for the end, with
        /// DateTime.MinValue when the band has no rows.
        /// </summary>
        public static DateTime EndDate(float bnd)
        {
            if (bnd != -1)
            {
                DataView dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[dv.Count - 1]["date_time"];
            }
            else return EndDate();
        }

        /// <summary>
        /// Sorts ascending and takes the last row, so the result is the latest goal time for the
        /// band, or for goal_total when bnd is -1.
        /// </summary>
        public static DateTime EndDateGoal(float bnd)
        {
            if (ds_goal == null)
            {
                return DateTime.MinValue;
            }

            if (bnd != -1)
            {  
                DataView dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[dv.Count - 1]["date_time"];
            }
            else
            {
                DataView dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
                if (dv.Count == 0) return DateTime.MinValue;
                return (DateTime)dv[dv.Count - 1]["date_time"];
            }
        }

        /// <summary>
        /// Reads the last row of dt_groupedOp in table order; an empty table gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime EndDate()
        {
            if (dt_groupedOp.Rows.Count == 0) return DateTime.MinValue;

            return (DateTime)dt_groupedOp.Rows[dt_groupedOp.Rows.Count - 1]["date_time"];
        }

        /// <summary>
        /// Combines both goal tables: each contributes its latest date_time, or DateTime.MinValue
        /// when it has no rows.
        /// </summary>
        public static DateTime EndDateGoal()
        {
            if (ds_goal == null)
            {
                return DateTime.MinValue;
            }

            DateTime totalEnd;
            DateTime byBandEnd;

            DataView dv = new DataView(ds_goal.Tables["goal_total"]);
            dv.Sort = "date_time ASC";
            if (dv.Count == 0)
            {
                totalEnd = DateTime.MinValue;
            }
            else
            {
                totalEnd = (DateTime)dv[dv.Count - 1]["date_time"];
            }

            dv = new DataView(ds_goal.Tables["goal_byband"]);
            dv.Sort = "date_time ASC";
            if (dv.Count == 0)
            {
                byBandEnd = DateTime.MinValue;
            }
            else
            {
                byBandEnd = (DateTime)dv[dv.Count - 1]["date_time"];
            }

            // LastNotMinDate treats DateTime.MinValue as "no data", so an empty table cannot be
            // chosen over one that has rows.
            return LastNotMinDate(byBandEnd, totalEnd);
        }

        /// <summary>
        /// Reads the first row of dt_groupedOp in table order; an empty table gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime StartDate()
        {
            if (dt_groupedOp.Rows.Count == 0) return DateTime.MinValue;

            return (DateTime)dt_groupedOp.Rows[0]["date_time"];
        }

        /// <summary>
        /// Earliest time across both goal tables, each sorted ascending before its first row is
        /// read.
        /// </summary>
        public static DateTime StartDateGoal()
        {
            if (ds_goal == null)
            {
                return DateTime.MinValue;
            }

            DateTime totalStart;
            DateTime byBandStart;

            DataView dv = new DataView(ds_goal.Tables["goal_total"]);
            dv.Sort = "date_time ASC";
            if (dv.Count == 0)
            {
                totalStart = DateTime.MinValue;
            }
            else
            {
                totalStart = (DateTime)dv[0]["date_time"];
            }

            dv = new DataView(ds_goal.Tables["goal_byband"]);
            dv.Sort = "date_time ASC";
            if (dv.Count == 0)
            {
                byBandStart = DateTime.MinValue;
            }
            else
            {
                byBandStart = (DateTime)dv[0]["date_time"];
            }

            // FirstNotMinDate skips a table that reported DateTime.MinValue, so an empty table
            // does not become the start.
            return FirstNotMinDate(byBandStart, totalStart);
        }

        /// <summary>
        /// Returns the earlier of two dates, ignoring any that equal DateTime.MinValue: (MinValue,
        /// 10:00) gives 10:00, (09:00, 10:00) gives 09:00, and two MinValues give MinValue.
        /// </summary>
        public static DateTime FirstNotMinDate(DateTime dt1, DateTime dt2)
        {
            if (dt1 == DateTime.MinValue)
            {
                if (dt2 == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }

                return dt2;
            }

            if (dt2 == DateTime.MinValue)
            {
                return dt1;
            }

            if (dt1 < dt2)
            {
                return dt1;
            }

            return dt2;
        }

        /// <summary>
        /// Returns the later of two dates, ignoring any that equal DateTime.MinValue: (MinValue,
        /// 10:00) gives 10:00, (09:00, 10:00) gives 10:00, and two MinValues give MinValue.
        /// </summary>
        public static DateTime LastNotMinDate(DateTime dt1, DateTime dt2)
        {
            if (dt1 == DateTime.MinValue)
            {
                if (dt2 == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }

                return dt2;
            }

            if (dt2 == DateTime.MinValue)
            {
                return dt1;
            }

            if (dt1 > dt2)
            {
                return dt1;
            }

            return dt2;
        }

        /// <summary>
        /// Builds the goal count series; the view is sorted by date_time so rows of one time are
        /// adjacent, which the grouping loop needs.
        /// </summary>
        public static DataTable QsoGoalDataView(float bnd)
        {
            if (ds_goal == null)
            {
                return null;
            }

            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
            }
            else
            {
                dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            // With three columns, j runs only over index 1, so just "total" is preset to 0;
            // timestamp and total_acc are written before the row is added.
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                // A change of date_time closes the current group: its total is stored, added to
                // the running total_acc, and a fresh row is started for the new time.
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                // Every row in a group has the same date_time, so overwriting the timestamp on
                // each row leaves the group's time.
                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["count"]);
            }

            // The last group never meets a time change inside the loop, so it is closed here; the
            // earlier dv.Count check means there is always one to close.
            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Count series for the log. Rows (10:00, 3), (10:00, 2), (10:15, 4) give (10:00, 5, 5) and
        /// (10:15, 4, 9) as timestamp, total and total_acc; the view is not sorted, so equal times
        /// must already be adjacent.
        /// </summary>
        public static DataTable QsoDataView(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();         
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["count"]);
            }

            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Count series for one operator, still with one row per time of the whole view so it lines
        /// up with the full series. For operator A, rows (10:00, A, 3), (10:00, B, 2), (10:15, B,
        /// 4) give (10:00, 3, 3) and (10:15, 0, 3).
        /// </summary>
        public static DataTable QsoDataView(float bnd, string opName)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DataRow myDataRow;
            int temp = 0;
            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            for (int i = 0; i < dv.Count; i++)
            {
                // The row for the finished group is created only now and stamped with the previous
                // time held in myDateTime, not the current row's time.
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow = dtGraph.NewRow();
                    myDataRow["total"] = total;
                    // total_acc is not reset between groups, so it stays a running sum for the
                    // operator across all times.
                    myDataRow["total_acc"] = total_acc;
                    myDataRow["timestamp"] = myDateTime;

                    temp = 0;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                // Rows of other operators still mark time boundaries above but add nothing to the
                // sums.
                if ((string)dv[i]["operator"] == opName)
                {
                    temp = Convert.ToInt32(dv[i]["count"]);
                    total += temp;
                    total_acc += temp;
                }
            }

            // Closes the final group, which the loop leaves open.
            myDataRow = dtGraph.NewRow();
            myDataRow["total"] = total;
            myDataRow["total_acc"] = total_acc;
            myDataRow["timestamp"] = myDateTime;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Same grouping as the count series but summing mult, so total is the multiplier count at
        /// each time and total_acc its running sum.
        /// </summary>
        public static DataTable MultDataView(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["mult"]);
            }

            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Multiplier series for one operator, built like the per-operator count series: one row
        /// per time of the whole view, with zero where the operator has no rows.
        /// </summary>
        public static DataTable MultDataView(float bnd, string opName)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DataRow myDataRow;
            int temp = 0;
            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow = dtGraph.NewRow();
                    myDataRow["total"] = total;
                    myDataRow["total_acc"] = total_acc;
                    myDataRow["timestamp"] = myDateTime;

                    temp = 0;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                if ((string)dv[i]["operator"] == opName)
                {
                    temp = Convert.ToInt32(dv[i]["mult"]);
                    total += temp;
                    total_acc += temp;
                }
            }

            myDataRow = dtGraph.NewRow();
            myDataRow["total"] = total;
            myDataRow["total_acc"] = total_acc;
            myDataRow["timestamp"] = myDateTime;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Goal multiplier series from the goal tables, sorted by date_time so the grouping sees
        /// each time once.
        /// </summary>
        public static DataTable MultGoalDataView(float bnd)
        {
            if (ds_goal == null)
            {
                return null;
            }

            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
            }
            else
            {
                dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["mult"]);
            }

            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Same grouping as the count series but summing sumofpoints into total and total_acc.
        /// </summary>
        public static DataTable PointsDataView(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["sumofpoints"]);
            }

            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Points series for one operator, with one row per time of the whole view and zero where
        /// the operator has no rows.
        /// </summary>
        public static DataTable PointsDataView(float bnd, string opName)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DataRow myDataRow;
            int temp = 0;
            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow = dtGraph.NewRow();
                    myDataRow["total"] = total;
                    myDataRow["total_acc"] = total_acc;
                    myDataRow["timestamp"] = myDateTime;

                    temp = 0;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                if ((string)dv[i]["operator"] == opName)
                {
                    temp = Convert.ToInt32(dv[i]["sumofpoints"]);
                    total += temp;
                    total_acc += temp;
                }
            }

            myDataRow = dtGraph.NewRow();
            myDataRow["total"] = total;
            myDataRow["total_acc"] = total_acc;
            myDataRow["timestamp"] = myDateTime;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Goal points series from the goal tables, sorted by date_time before grouping.
        /// </summary>
        public static DataTable PointsGoalDataView(float bnd)
        {
            if (ds_goal == null)
            {
                return null;
            }

            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
            }
            else
            {
                dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            int total = 0;
            int total_acc = 0;

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            DataRow myDataRow = dtGraph.NewRow();
            for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
            {
                myDataRow[j] = 0;
            }

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    myDataRow["total"] = total;
                    total_acc += total;
                    myDataRow["total_acc"] = total_acc;
                    total = 0;
                    dtGraph.Rows.Add(myDataRow);

                    myDataRow = dtGraph.NewRow();
                    for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                    {
                        myDataRow[j] = 0;
                    }
                    myDateTime = (DateTime)dv[i]["date_time"];
                }

                myDataRow["timestamp"] = dv[i]["date_time"];
                total += Convert.ToInt32(dv[i]["sumofpoints"]);
            }

            myDataRow["total"] = total;
            total_acc += total;
            myDataRow["total_acc"] = total_acc;
            dtGraph.Rows.Add(myDataRow);

            return dtGraph;
        }

        /// <summary>
        /// Closes one time group for the score series. It sums the group's points and multipliers,
        /// computes the new score as running points times running multipliers, writes how much the
        /// score grew and the score itself, and moves the running sums forward through the ref
        /// parameters.
        /// </summary>
        private static void CalculateScore(List<DataRowView> Plist, ref int a_p, ref int a_m, DataTable dtGraph, DateTime myDateTime)
        {
            int p = 0;
            int m = 0;
            int tsp;
            int tsp_diff;

            foreach (DataRowView myDataRowView in Plist)
            {
                p += Convert.ToInt32(myDataRowView["sumofpoints"]);
                m += Convert.ToInt32(myDataRowView["mult"]);
            }

            // From a_p 10 and a_m 2 (score 20), a group with p 5 and m 1 gives tsp 15 * 3 = 45 and
            // tsp_diff 25.
            tsp = (a_p + p) * (a_m + m);
            tsp_diff = tsp - a_p * a_m;

            // The running sums are updated only after tsp_diff has used the old values, so the
            // next group's gain is measured from this score.
            a_p = p + a_p;
            a_m = m + a_m;

            //Add everything to datatable
            DataRow myDataRow = dtGraph.NewRow();
            {
                // With three columns this zeroes only "total", which is then overwritten along
                // with the other two.
                for (int j = 1; j < dtGraph.Columns.Count - 1; j++)
                {
                    myDataRow[j] = 0;
                }
                myDataRow["timestamp"] = myDateTime;
                myDataRow["total"] = tsp_diff;
                myDataRow["total_acc"] = tsp;
                dtGraph.Rows.Add(myDataRow);
            }
        }

        /// <summary>
        /// Score series where total_acc is the whole station's score but total keeps only the
        /// operator's share of each gain: gain times the operator's rows in the group, divided by
        /// the group's row count.
        /// </summary>
        public static DataTable ScoreDataView(float bnd, string opName)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            List<DataRowView> Plist = new List<DataRowView>();
            Plist.Clear();
            int a_p = 0;
            int a_m = 0;
            int tempOpCount = 0;

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    // CalculateScore has just added the row for the finished group, so the last
                    // row is the one to scale.
                    CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);

                    if (tempOpCount > 0)
                    {
                        // Integer arithmetic, multiplied before dividing: a gain of 25 with 1 of 4
                        // rows from the operator gives 25 * 1 / 4 = 6.
                        dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] = tempOpCount * (int)dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] / Plist.Count;
                        tempOpCount = 0;
                    }
                    else
                    {
                        dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] = 0;
                    }

                    // The clear has to follow the scaling, because Plist.Count is the divisor
                    // there.
                    Plist.Clear();
                }

                // Counted before the row joins Plist, so the current row goes to the group that
                // starts here.
                if ((string)dv[i]["operator"] == opName)
                {
                    tempOpCount += 1;
                }

                Plist.Add(dv[i]);
                // Updating myDateTime on every row keeps it at the current group's time, which
                // CalculateScore stamps on that group.
                myDateTime = (DateTime)dv[i]["date_time"];
            }

            // Remember to calculate last OM
            CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);

            // Same scaling for the last group, which the loop leaves open.
            if (tempOpCount > 0)
            {
                dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] = tempOpCount * (int)dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] / Plist.Count;
            }
            else
            {
                dtGraph.Rows[dtGraph.Rows.Count - 1]["total"] = 0;
            }

            return dtGraph;
        }

        /// <summary>
        /// Score series for the log: each time group adds one row via CalculateScore, with total as
        /// that time's score gain and total_acc as the score so far.
        /// </summary>
        public static DataTable ScoreDataView(float bnd)
        {
            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(dt_groupedOp);
            }
            else
            {
                dv = new DataView(dt_groupedBandAndOp);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            List<DataRowView> Plist = new List<DataRowView>();
            Plist.Clear();
            int a_p = 0;
            int a_m = 0;

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);
                    Plist.Clear();
                }

                Plist.Add(dv[i]);
                myDateTime = (DateTime)dv[i]["date_time"];
            }

            // Remember to calculate last OM
            CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);

            return dtGraph;
        }

        /// <summary>
        /// Score series from the goal tables, sorted by date_time so each time forms one group for
        /// CalculateScore.
        /// </summary>
        public static DataTable ScoreGoalDataView(float bnd)
        {
            if (ds_goal == null)
            {
                return null;
            }

            DataView dv;
            if (bnd == -1)
            {
                dv = new DataView(ds_goal.Tables["goal_total"]);
                dv.Sort = "date_time ASC";
            }
            else
            {
                dv = new DataView(ds_goal.Tables["goal_byband"]);
                dv.RowFilter = "bnd = '" + bnd.ToString() + " '";
                dv.Sort = "date_time ASC";
            }

            if (dv.Count == 0) return null;

            DataTable dtGraph = new DataTable();
            dtGraph.Columns.Add("timestamp", typeof(DateTime));
            dtGraph.Columns.Add("total", typeof(int));
            dtGraph.Columns.Add("total_acc", typeof(int));

            DateTime myDateTime = (DateTime)dv[0]["date_time"];
            List<DataRowView> Plist = new List<DataRowView>();
            Plist.Clear();
            int a_p = 0;
            int a_m = 0;

            for (int i = 0; i < dv.Count; i++)
            {
                if ((DateTime)dv[i]["date_time"] != myDateTime)
                {
                    CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);
                    Plist.Clear();
                }

                Plist.Add(dv[i]);
                myDateTime = (DateTime)dv[i]["date_time"];
            }

            // Remember to calculate last OM
            CalculateScore(Plist, ref a_p, ref a_m, dtGraph, myDateTime);

            return dtGraph;
        }
    }
}
