/*
 * Builds the band selector buttons on a ToolStrip and reports a click on any of them through one
 * ToolstripClick event carrying the button's Name. Band buttons are keyed by the band's text, so
 * removal by band finds the key that adding created.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace Athena
{
    /// <summary>
    /// Receives the clicked button's Name: a band value as text, "-1", "-2" or "All".
    /// </summary>
    public delegate void MyToolstripEventHandler(string bndbutton);

    /// <summary>
    /// Raises ToolstripClick only while a subscriber is attached; with none, a click does nothing.
    /// </summary>
    class BandToolStrip
    {
        public event MyToolstripEventHandler ToolstripClick;

        /// <summary>
        /// Adds the Stats and All Bands buttons; subscribers see their Names "-2" and "All", not
        /// their captions.
        /// </summary>
        public void AddToolstripItems(Object Sender, ToolStrip myToolstrip)
        {
            ToolStripButton myStatsButton = new ToolStripButton();
            myStatsButton.Text = "Stats";
            myStatsButton.Name = "-2";
            myToolstrip.Items.Add(myStatsButton);

            ToolStripButton myTotalButton = new ToolStripButton();
            myTotalButton.Text = "All Bands";
            myTotalButton.Name = "All";
            myToolstrip.Items.Add(myTotalButton);

            myTotalButton.Click += new EventHandler(tsrBt_Click);
            myStatsButton.Click += new EventHandler(tsrBt_Click);
        }

        /// <summary>
        /// Band -1 becomes the Total button named "-1"; any other band is shown and keyed as
        /// Convert.ToString(bnd), so 14 gives "14".
        /// </summary>
        public void AddToolstripItemByBand(float bnd, ToolStrip myToolstrip)
        {
            ToolStripButton myButton = new ToolStripButton();
            if (bnd != -1)
            {
                myButton.Text = Convert.ToString(bnd);
                myButton.Name = myButton.Text;
            }
            else
            {
                myButton.Text = "Total";
                myButton.Name = "-1";
            }
            myToolstrip.Items.Add(myButton);

            myButton.Click += new EventHandler(tsrBt_Click);
        }

        /// <summary>
        /// Removes by the same text key that AddToolstripItemByBand used; for -1, Convert.ToString
        /// yields "-1", which matches the Total button.
        /// </summary>
        public void RemoveToolstripItemByBand(float bnd, ToolStrip myToolstrip)
        {
            myToolstrip.Items.RemoveByKey(Convert.ToString(bnd));
        }

        public void RemoveToolstripItemByBandList(SortedList<float, bool> myBandList, ToolStrip myToolstrip)
        {
            for (int i = 0; i < myBandList.Count; i++)
            {
                RemoveToolstripItemByBand(myBandList.Keys[i], myToolstrip);
            }
        }

        public void AddToolstripItemByBandList(SortedList<float, bool> myBandList, ToolStrip myToolstrip)
        {
            for (int i = 0; i < myBandList.Count; i++)
            {
                AddToolstripItemByBand(myBandList.Keys[i], myToolstrip);
            }
        }

        /// <summary>
        /// Shared by every button added here; it passes Name rather than Text, so Stats reports
        /// "-2".
        /// </summary>
        private void tsrBt_Click(Object sender, EventArgs e)
        {
            ToolStripItem myToolStrip = (ToolStripItem)sender;
            if (ToolstripClick != null) { ToolstripClick(myToolStrip.Name); }
        }
    }
}
