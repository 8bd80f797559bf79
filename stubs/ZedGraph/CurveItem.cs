// Stand-in for the ZedGraph charting library, written for Athena (not ZedGraph's code):
// curves, the curve list and the point list that reads a DataTable.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace ZedGraph
{
    public enum SymbolType { Square, Diamond }

    internal struct DataPoint
    {
        public double X;
        public double Y;
    }

    public abstract class CurveItem
    {
        internal CurveItem(string label, DataSourcePointList points, Color color)
        {
            Label = label ?? "";
            Points = points;
            Color = color;
        }

        public bool IsY2Axis { get; set; }

        internal string Label { get; }
        internal Color Color { get; }
        internal DataSourcePointList Points { get; }

        internal List<DataPoint> ReadPoints() => Points == null ? new List<DataPoint>() : Points.Read();
    }

    public class BarItem : CurveItem
    {
        internal BarItem(string label, DataSourcePointList points, Color color) : base(label, points, color)
        {
        }
    }

    public class Line
    {
        private float f_width = 1;

        public float Width { get => f_width; set => f_width = value > 0 ? value : 1; }
    }

    public class LineItem : CurveItem
    {
        internal LineItem(string label, DataSourcePointList points, Color color, SymbolType symbol)
            : base(label, points, color)
        {
            Symbol = symbol;
        }

        public Line Line { get; } = new Line();

        internal SymbolType Symbol { get; }
    }

    public class CurveList : List<CurveItem>
    {
        // Moves the item at index by relativePos places, clamped to the ends; returns the new index.
        public int Move(int index, int relativePos)
        {
            if (index < 0 || index >= Count)
                return -1;
            int target = (int)Math.Max(0, Math.Min(Count - 1L, (long)index + relativePos));
            CurveItem item = this[index];
            RemoveAt(index);
            Insert(target, item);
            return target;
        }
    }

    public class DataSourcePointList
    {
        public object DataSource { get; set; }
        public string XDataMember { get; set; }
        public string YDataMember { get; set; }
        public string ZDataMember { get; set; }

        // Reads the rows of the DataTable now; no XDataMember numbers them 1, 2, ...
        internal List<DataPoint> Read()
        {
            List<DataPoint> points = new List<DataPoint>();
            // Only a DataTable is read here, and ZDataMember is never used, unlike ZedGraph's
            // DataSourcePointList, which also binds other sources such as a BindingSource or a
            // list.
            DataTable table = DataSource as DataTable;
            bool ordinal = string.IsNullOrEmpty(XDataMember);
            if (table == null || string.IsNullOrEmpty(YDataMember) || !table.Columns.Contains(YDataMember)
                || !ordinal && !table.Columns.Contains(XDataMember))
                return points;
            int n = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    continue;
                n++;
                DataPoint p = new DataPoint { X = ordinal ? n : ToDouble(row[XDataMember]), Y = ToDouble(row[YDataMember]) };
                if (!double.IsNaN(p.X) && !double.IsNaN(p.Y))
                    points.Add(p);
            }
            return points;
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            try
            {
                return value is IConvertible ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : double.NaN;
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
    }
}
