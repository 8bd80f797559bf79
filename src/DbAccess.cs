/*
 * Reads contest log statistics and lists from two database files held in static state: a main log
 * file and a goal file. The file extension picks the engine, with ".MDB" going through OLE DB and
 * the Jet provider and ".S3DB" going through SQLite. Any other extension makes a method do
 * nothing, so tables stay as they were and lists come back empty. Callers must set DbFileName or
 * DbGoalFileName before calling the query methods, because each method reads the matching name and
 * calls ToUpper on it, which throws if the name is null. The statistics methods fill a caller's
 * DataTable with per-hour aggregates from DXLOG, while the list methods return new collections.
 */
namespace Athena
{
  using System.Collections.Generic;
  using System.Data;
  using System.Data.OleDb;
  using System.Data.SQLite;

  public static class DbAccess
  {

    /// <summary>
    /// Path of the main log database, read by every non-goal query method and by both of its
    /// connection factories.
    /// </summary>
    private static string f_DbFileName;
    /// <summary>
    /// Path of the goal database, used the same way by the goal methods.
    /// </summary>
    private static string f_DbGoalFileName;

    /// <summary>
    /// Assigned only when DbGoalFileName is set to a ".MDB" name, and it is not opened there.
    /// Setting a ".S3DB" name leaves any earlier value in place.
    /// </summary>
    public static OleDbConnection DbGoalConnection;

    public static string DbFileName
    {
      get { return DbAccess.f_DbFileName; }
      set { DbAccess.f_DbFileName = value; }
    }

    public static string DbGoalFileName
    {
      get { return DbAccess.f_DbGoalFileName; }
      set 
      { 
        f_DbGoalFileName = value;
        // ToUpper makes the extension test case-insensitive, so "contest.mdb" and "CONTEST.MDB"
        // both match.
        if (DbGoalFileName.ToUpper().EndsWith(".MDB"))
        {
          DbGoalConnection = GetDbGoalConnection();
        }
      }
    }

    /// <summary>Get access to OLE DB database</summary>    
    public static OleDbConnection GetDbConnection()
    {
      // The path is wrapped in double quotes so that a path containing spaces stays one value. The
      // connection comes back unopened, and the callers rely on DataAdapter.Fill to open and close
      // it, or open it themselves.
      string cnnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + f_DbFileName + "\";User Id=admin;Password=;";
      OleDbConnection cnn = new OleDbConnection(cnnStr);
      return cnn;
    }

    /// <summary>Gets access to SQLite database.</summary>
    public static SQLiteConnection GetDbSQLiteConnection()
    {
      // Unlike the Jet string, the path is not quoted here.
      string cnnStr = "Data Source=" + f_DbFileName;
      SQLiteConnection cnn = new SQLiteConnection(cnnStr);
      return cnn;
    }

    /// <summary>Get access to OLE DB goal database.</summary>
    public static OleDbConnection GetDbGoalConnection()
    {
      string cnnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + f_DbGoalFileName + "\";User Id=admin;Password=;";
      OleDbConnection cnn = new OleDbConnection(cnnStr);
      return cnn;
    }

    /// <summary>Gets access to SQLite Goal database.</summary>
    public static SQLiteConnection GetDbGoalSQLiteConnection()
    {
      string cnnStr = "Data Source=" + f_DbGoalFileName;
      SQLiteConnection cnn = new SQLiteConnection(cnnStr);
      return cnn;
    }

    /// <summary>
    /// Fills myDataTable with one row per hour, band and operator for the given contest. The inner
    /// query aggregates, and the outer query derives score, upper-cases the operator and sorts by
    /// hour. If DbFileName matches neither extension, the table is not cleared and keeps its old
    /// rows.
    /// </summary>
    public static void GetStatisticsTable(DataTable myDataTable, int contestNr)
    {
      if (DbFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbConnection();

        // Mult adds up the three multiplier flags over the group. For example, three rows with
        // Ismultiplier1 values 1, 0 and 1, the other flags 0, and points 2, 2 and 1 give Mult 2,
        // SumOfpoints 5 and score 10.
        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        // Truncates TS to the start of its hour by rebuilding the date and adding only the hour,
        // so 14:37:12 becomes 14:00:00 on the same day. The same expression appears in SELECT and
        // GROUP BY so that the grouping key and the shown value agree.
        string cQuery1 = "dateserial(Datepart('yyyy',[TS]),Datepart('m',[TS]),Datepart('d',[TS]))+timeserial(Datepart('h',[TS]),0,0)";
        // COUNT over an hour expression counts the rows in the group whose TS is not null, which
        // gives the number of log entries in that hour, band and operator.
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( datepart('h', TS)) AS [count] , [band] AS bnd, operator,  " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , [band], operator";
        // The outer SELECT is needed because score multiplies aliases that exist only after the
        // inner aggregation has run.
        cQuery = "SELECT [date_time],[count],[bnd],[mult],[sumofpoints],Ucase([operator]) AS [operator], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
        OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

        // Clear drops earlier rows but keeps the columns, so repeated calls replace the data
        // rather than append to it. Fill adds any columns the table lacks.
        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      // The two extension tests are independent, but a name can end with only one of them, so at
      // most one branch runs.
      if (DbFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbSQLiteConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        // Produces text of the form "YYYY MM DD HH:00". Its fields are zero-padded with the year
        // first, so the text ORDER BY still sorts in time order. Note that this column is text
        // here, whereas the Jet branch yields a date value.
        string cQuery1 = "strftime('%Y %m %d %H:00',[TS])";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( strftime('%H',[TS])) AS [count] , [band] AS bnd, operator,  " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , [band], operator";
        cQuery = "SELECT [date_time],[count],[bnd],[mult],[sumofpoints], UPPER([operator]) AS [operator], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

    }

    /// <summary>
    /// Same as GetStatisticsTable, but with the band dropped from the grouping, so each row totals
    /// one operator's hour across all bands.
    /// </summary>
    public static void GetStatisticsTotalTable(DataTable myDataTable, int contestNr)
    {
      if (DbFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "dateserial(Datepart('yyyy',[TS]),Datepart('m',[TS]),Datepart('d',[TS]))+timeserial(Datepart('h',[TS]),0,0)";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( datepart('h', TS)) AS [count] , operator,  " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , operator";
        cQuery = "SELECT [date_time],[count],[mult],[sumofpoints],Ucase([operator]) AS [operator], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
        OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      if (DbFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbSQLiteConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "strftime('%Y %m %d %H:00',[TS])";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( strftime('%H',[TS])) AS [count] , operator,  " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , operator";
        cQuery = "SELECT [date_time],[count],[mult],[sumofpoints], UPPER([operator]) AS [operator], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

    }

    /// <summary>
    /// Reads the goal database and groups by hour and band only, so it returns no operator column.
    /// The goal file must hold the same DXLOG layout as the main log.
    /// </summary>
    public static void GetGoalTableByBand(DataTable myDataTable, int contestNr)
    {
      if (DbGoalFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbGoalConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "dateserial(Datepart('yyyy',[TS]),Datepart('m',[TS]),Datepart('d',[TS]))+timeserial(Datepart('h',[TS]),0,0)";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( datepart('h', TS)) AS [count] , [band] AS bnd , " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , [band]";
        cQuery = "SELECT [date_time],[count],[bnd],[mult],[sumofpoints],[mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
        OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      if (DbGoalFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbGoalSQLiteConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "strftime('%Y %m %d %H:00',[TS])";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( strftime('%H',[TS])) AS [count] , [band] AS bnd , " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1 + " , [band]";
        cQuery = "SELECT [date_time],[count],[bnd],[mult],[sumofpoints], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }
    }

    /// <summary>
    /// Reads the goal database and collapses each hour into a single row across all bands and
    /// operators.
    /// </summary>
    public static void GetGoalTableTotal(DataTable myDataTable, int contestNr)
    {
      if (DbGoalFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbGoalConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "dateserial(Datepart('yyyy',[TS]),Datepart('m',[TS]),Datepart('d',[TS]))+timeserial(Datepart('h',[TS]),0,0)";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( datepart('h', TS)) AS [count] , " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1;
        cQuery = "SELECT [date_time],[count],[mult],[sumofpoints],[mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
        OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      if (DbGoalFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbGoalSQLiteConnection();

        string cQuery2 = "(Sum(Ismultiplier1)+Sum(Ismultiplier2)+Sum(Ismultiplier3)) AS Mult, Sum(DXLOG.[points]) AS SumOfpoints ";
        string cQuery1 = "strftime('%Y %m %d %H:00',[TS])";
        string cQuery = "SELECT " + cQuery1 + " AS [date_time], count( strftime('%H',[TS])) AS [count] , " + cQuery2 + "FROM DXLOG WHERE ContestNr = " + contestNr + " GROUP BY " + cQuery1;
        cQuery = "SELECT [date_time],[count],[mult],[sumofpoints], [mult]*[sumofpoints] AS [score] FROM (" + cQuery + " ) ORDER BY [date_time] ASC";

        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        myDataTable.Clear();
        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }
    }

    /// <summary>
    /// Returns a new table of contest instances, newest first. The columns are declared before Fill
    /// so that both engines produce the same schema, and Fill maps the result to them by name. If
    /// the extension matches neither engine, the table comes back with columns and no rows.
    /// </summary>
    public static DataTable GetDbContestList()
    {
      // This Jet query upper-cases a formatted start date plus two spaces plus the name. The
      // SQLite branch replaces it with different text.
      string cQuery = "select ContestName as [Name], ucase(Format([StartDate],'mmm-dd-yyyy') &'  '& ContestName) AS [DateAndName], ContestNr from ContestInstance ORDER BY StartDate DESC";

      DataTable myDataTable = new DataTable();
      myDataTable.Columns.Add("Name", typeof(string));
      myDataTable.Columns.Add("DateAndName", typeof(string));
      // ContestNr values must fit the Int16 range of -32768 to 32767 to be stored in this column.
      myDataTable.Columns.Add("ContestNr", typeof(System.Int16));  

      if (DbFileName.ToUpper().EndsWith(".MDB"))
      {

      OleDbConnection dbConnection = GetDbConnection();
      OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
      OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

      pDataAdapter.Fill(myDataTable);

      dbConnection.Close();
      }

      if (DbFileName.ToUpper().EndsWith(".S3DB"))
      {
        // The SQLite label uses date() text and a single space, and it is not upper-cased, so
        // DateAndName looks different from the Jet form.
        cQuery = "select ContestName as [Name], (date(StartDate) || ' ' || ContestName) AS [DateAndName], ContestNr from ContestInstance ORDER BY StartDate DESC";

        SQLiteConnection dbConnection = GetDbSQLiteConnection();
        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      return myDataTable;
    }

    /// <summary>
    /// Same as GetDbContestList, but read from the goal database through the goal connection
    /// factories.
    /// </summary>
    public static DataTable GetDbGoalContestList()
    {
      string cQuery = "select ContestName as [Name], ucase(Format([StartDate],'mmm-dd-yyyy') &'  '& ContestName) AS [DateAndName], ContestNr from ContestInstance ORDER BY StartDate DESC";

      DataTable myDataTable = new DataTable();
      myDataTable.Columns.Add("Name", typeof(string));
      myDataTable.Columns.Add("DateAndName", typeof(string));
      myDataTable.Columns.Add("ContestNr", typeof(System.Int16));

      if (DbGoalFileName.ToUpper().EndsWith(".MDB"))
      {

      OleDbConnection dbConnection = GetDbGoalConnection();
      OleDbCommand pCommand = new OleDbCommand(cQuery, dbConnection);
      OleDbDataAdapter pDataAdapter = new OleDbDataAdapter(pCommand);

      pDataAdapter.Fill(myDataTable);

      dbConnection.Close();
      }

      if (DbGoalFileName.ToUpper().EndsWith(".S3DB"))
      {
        cQuery = "select ContestName as [Name], (date(StartDate) || ' ' || ContestName) AS [DateAndName], ContestNr from ContestInstance ORDER BY StartDate DESC";

        SQLiteConnection dbConnection = GetDbGoalSQLiteConnection();
        SQLiteCommand pCommand = new SQLiteCommand(cQuery, dbConnection);
        SQLiteDataAdapter pDataAdapter = new SQLiteDataAdapter(pCommand);

        pDataAdapter.Fill(myDataTable);

        dbConnection.Close();
      }

      return myDataTable;
    }

    /// <summary>
    /// Returns the distinct operator values logged for the contest. No ORDER BY is given, so the
    /// order is whatever the engine returns. The using block disposes the connection when reading
    /// finishes.
    /// </summary>
    public static List<string> GetOperatorList(int contestNr)
    {
      List<string> list = new List<string>();

      if (DbFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbConnection();

        string query = "select distinct [operator] from DXLOG WHERE ContestNr = " + contestNr;

        using (dbConnection)
        {
          OleDbCommand cmd = new OleDbCommand(query, dbConnection);
          dbConnection.Open();
          using (OleDbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              // GetString expects the operator column to hold non-null text.
              list.Add(reader.GetString(0));
            }
          }
        }
      }

      if (DbFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbSQLiteConnection();

        string query = "select distinct [operator] from DXLOG WHERE ContestNr = " + contestNr;

        using (dbConnection)
        {
          SQLiteCommand cmd = new SQLiteCommand(query, dbConnection);
          dbConnection.Open();
          using (SQLiteDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              list.Add(reader.GetString(0));
            }
          }
        }
      }

      return list;
    }

    /// <summary>
    /// Returns the contest's distinct bands as ascending keys, each mapped to false. Because
    /// SortedList.Add throws on a duplicate key, the DISTINCT in the query is what keeps the keys
    /// unique.
    /// </summary>
    public static SortedList<float, bool> GetActiveBandList(int contestNr)
    {
      SortedList<float, bool> bandList = new SortedList<float, bool>();

      if (DbFileName.ToUpper().EndsWith(".MDB"))
      {
        OleDbConnection dbConnection = GetDbConnection();

        string query = "select distinct [Band] from DXLOG WHERE ContestNr = " + contestNr;

        bandList.Clear();
        using (dbConnection)
        {
          OleDbCommand cmd = new OleDbCommand(query, dbConnection);
          dbConnection.Open();
          using (OleDbDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              // GetFloat needs the Band column to be readable as a single-precision number.
              bandList.Add(reader.GetFloat(0), false);
            }
          }
        }
      }

      if (DbFileName.ToUpper().EndsWith(".S3DB"))
      {
        SQLiteConnection dbConnection = GetDbSQLiteConnection();

        string query = "select distinct [Band] from DXLOG WHERE ContestNr = " + contestNr;

        bandList.Clear();
        using (dbConnection)
        {
          SQLiteCommand cmd = new SQLiteCommand(query, dbConnection);
          dbConnection.Open();
          using (SQLiteDataReader reader = cmd.ExecuteReader())
          {
            while (reader.Read())
            {
              bandList.Add(reader.GetFloat(0), false);
            }
          }
        }
      }

      // The -1 key is added only when at least one band was found, and as the smallest key it
      // lands at index 0. For example, bands 14, 3.5 and 7 give the keys -1, 3.5, 7 and 14, while
      // a contest with no rows returns an empty list.
      if (bandList.Count > 0)
      {
        bandList.Add(-1f, false);
      }
      return bandList;
    }
  }
}
