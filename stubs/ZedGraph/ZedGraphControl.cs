// Stand-in for the ZedGraph charting library, written for Athena (not ZedGraph's code):
// the control that paints a GraphPane, shows point values and a context menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZedGraph
{
    public class ZedGraphControl : UserControl
    {
        private readonly ToolTip f_toolTip = new ToolTip();
        private string f_toolTipText;
        private ContextMenuStrip f_menu;
        private bool f_showPointValues;

        /// <summary>
        /// Only Background exists and is passed in this stub, while ZedGraph's enum also has Active
        /// and Inactive.
        /// </summary>
        public enum ContextMenuObjectState { Background }

        public delegate void ContextMenuBuilderEventHandler(ZedGraphControl sender, ContextMenuStrip menuStrip,
            Point mousePt, ContextMenuObjectState objState);

        // Raised with the context menu before it is shown, so that it can be changed.
        public event ContextMenuBuilderEventHandler ContextMenuBuilder;

        public ZedGraphControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public GraphPane GraphPane { get; } = new GraphPane();

        // Shows the curve, time and value of the bar or symbol under the mouse in a tooltip.
        public bool IsShowPointValues
        {
            get => f_showPointValues;
            set
            {
                f_showPointValues = value;
                if (!value)
                    HideToolTip();
            }
        }

        // Kept for the designer; this control does not scroll.
        public double ScrollGrace { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMaxY2 { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMinY2 { get; set; }

        public void AxisChange() => GraphPane.AxisChange();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphPane.Draw(e.Graphics, ClientRectangle, Font, null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = f_showPointValues ? PointValueAt(e.Location) : null;
            if (text == null)
                HideToolTip();
            else if (text != f_toolTipText)
                f_toolTip.Show(f_toolTipText = text, this, e.X + 12, e.Y + 16);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HideToolTip();
        }

        /// <summary>
        /// Dragging with the mouse neither zooms nor pans in this stub, unlike ZedGraphControl,
        /// where both are enabled by default.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                ShowContextMenu(e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                f_toolTip.Dispose();
                f_menu?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void HideToolTip()
        {
            if (f_toolTipText != null)
                f_toolTip.Hide(this);
            f_toolTipText = null;
        }

        // Lays the pane out again without painting, and finds the topmost bar or symbol under pt.
        private string PointValueAt(Point pt)
        {
            List<HotSpot> hits = new List<HotSpot>();
            using (Graphics g = CreateGraphics())
            {
                g.SetClip(Rectangle.Empty);
                GraphPane.Draw(g, ClientRectangle, Font, hits);
            }
            for (int i = hits.Count - 1; i >= 0; i--)
            {
                RectangleF r = hits[i].Rect;
                if (r.Width > 0 && r.Height < 4)
                    r.Inflate(0, 2);
                if (r.Contains(pt))
                    return GraphPane.PointText(hits[i]);
            }
            return null;
        }

        private void ShowContextMenu(Point pt)
        {
            f_menu?.Dispose();
            f_menu = new ContextMenuStrip();
            // The menu gets only these two items, unlike ZedGraph's, which also offers copy, save,
            // print and zoom entries.
            ToolStripMenuItem showValues = new ToolStripMenuItem("Show Point Values") { Tag = "show_val", Checked = f_showPointValues };
            showValues.Click += delegate { IsShowPointValues = !IsShowPointValues; };
            ToolStripMenuItem setDefault = new ToolStripMenuItem("Set Default Scale") { Tag = "set_default" };
            setDefault.Click += delegate
            {
                foreach (Axis axis in new[] { GraphPane.XAxis, GraphPane.YAxis, GraphPane.Y2Axis })
                    axis.ResetAutoScale(GraphPane, null);
                Invalidate();
            };
            f_menu.Items.Add(showValues);
            f_menu.Items.Add(setDefault);
            ContextMenuBuilder?.Invoke(this, f_menu, pt, ContextMenuObjectState.Background);
            if (f_menu.Items.Count > 0)
                f_menu.Show(this, pt);
        }
    }
}
