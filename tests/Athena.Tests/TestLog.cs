/*
 * Builds a throwaway SQLite log in a new temporary directory, with a contest table and a QSO table
 * holding two contests a year apart. The QSOs are laid out so that per-hour and per-band sums
 * match the numbers the tests assert. Execute opens and closes its own connection for every
 * statement.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Athena.Tests
{
    // An N1MM Logger+ shaped log: last year's contest (1) and this year's (2).
    class TestLog
    {
        public readonly string Path;

        public TestLog()
        {
            // A new GUID per instance gives every test its own directory, so no test sees
            // another's log or goal files.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "athena-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Path = System.IO.Path.Combine(dir, "log.s3db");
            Execute("CREATE TABLE ContestInstance(ContestNr INTEGER, ContestName TEXT, StartDate DATETIME)");
            Execute("CREATE TABLE DXLOG(ContestNr INTEGER, TS DATETIME, Band FLOAT, Operator TEXT, Points INTEGER, IsMultiplier1 INTEGER, IsMultiplier2 INTEGER, IsMultiplier3 INTEGER)");
            // Contest 1 starts on GoalStart's date and contest 2 on ContestStart's date, so goal
            // and offset tests line up with this log.
            Execute("INSERT INTO ContestInstance VALUES (1, 'CQWW', '2025-10-25 00:00:00'), (2, 'CQWW', '2026-10-24 00:00:00')");
            // Contest 1 has one QSO each on 7, 14 and 21 MHz: two in the first hour and one in the
            // second.
            AddQso(1, "2025-10-25 00:05:00", 7, "PA1ABC", 3, 1, 0);
            AddQso(1, "2025-10-25 00:35:00", 14, "PA1ABC", 3, 0, 0);
            AddQso(1, "2025-10-25 01:10:00", 21, "pa2xyz", 3, 1, 0);
            // 14: 4 QSOs, 12 points, 2 mults; 7: 1, 1, 1; 3.5: 1, 2, 1
            AddQso(2, "2026-10-24 00:10:00", 14, "PA1ABC", 3, 1, 0);
            AddQso(2, "2026-10-24 00:20:00", 14, "PA2XYZ", 3, 0, 0);
            AddQso(2, "2026-10-24 00:40:00", 7, "PA1ABC", 1, 1, 0);
            AddQso(2, "2026-10-24 01:15:00", 14, "PA1ABC", 3, 0, 0);
            AddQso(2, "2026-10-24 01:30:00", 3.5, "PA2XYZ", 2, 0, 1);
            AddQso(2, "2026-10-24 02:05:00", 14, "pa2xyz", 3, 1, 0);
        }

        public void AddQso(int contest, string ts, double band, string op, int points, int mult1, int mult2)
        {
            // InvariantCulture writes 3.5 with a dot whatever the machine's culture. The last
            // column, IsMultiplier3, is always 0.
            Execute(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO DXLOG VALUES ({0}, '{1}', {2}, '{3}', {4}, {5}, {6}, 0)", contest, ts, band, op, points, mult1, mult2));
        }

        private void Execute(string sql)
        {
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + Path))
            {
                cnn.Open();
                new SQLiteCommand(sql, cnn).ExecuteNonQuery();
            }
        }
    }
}
