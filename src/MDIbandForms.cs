/*
 * Manages the band statistics windows as MDI children of a parent form. It opens at most one
 * window per band, toggles a window, redraws all of them and closes them all, then lays the
 * children out with the stored MdiLayout. The data tables and the goal reach every window through
 * static fields of FormBandStat2, which SetData sets before any window opens. Every MDI child of
 * the parent is cast to FormBandStat2, so the parent must hold no other kind of child.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Athena
{
  // Keeps the band windows (FormBandStat2) inside the main window.
  // Band -2 is the statistics window, band -1 the total of all bands.
  class MDIbandForms
  {
    /// <summary>
    /// Holds the default Cascade value until SetMDILayout is first called.
    /// </summary>
    private MdiLayout f_mdiLayout;

    public void SetMDILayout(Form parent, MdiLayout layout)
    {
      f_mdiLayout = layout;
      // A parent that is not an MDI container only stores the layout, which is then applied by the
      // next display call.
      if (parent.IsMdiContainer)
      {
        parent.LayoutMdi(f_mdiLayout);
      }
    }

    // Open a window for each band of the list that has none open.
    public void DisplayMDIBands(Form parent, SortedList<float, bool> bands, string graphType, DataTable dtLog, DataTable dtTotalLog, bool operatorData, DataSet dsGoal, string contestName)
    {
      // Every window, new or already open, reads the same tables from these shared fields.
      SetData(dtLog, dtTotalLog, dsGoal);
      for (int i = 0; i < bands.Count; i++)
      {
        float band = bands.Keys[i];
        if (FindBandForm(parent, band) == null)
        {
          OpenBandForm(parent, band, graphType, operatorData, contestName);
        }
        // Assigning the value of an existing key keeps the count and key order, so the index loop
        // stays valid.
        bands[band] = true;
      }
      // Lays out once, after all missing windows have been opened.
      parent.LayoutMdi(f_mdiLayout);
    }

    // onlyUpdate: show the band's window; otherwise invert it (close it when open).
    public void DisplayMDIBand(Form parent, bool onlyUpdate, float band, string graphType, DataTable dtLog, DataTable dtTotalLog, bool operatorData, DataSet dsGoal, string contestName)
    {
      SetData(dtLog, dtTotalLog, dsGoal);
      FormBandStat2 bandForm = FindBandForm(parent, band);
      if (bandForm == null)
      {
        OpenBandForm(parent, band, graphType, operatorData, contestName);
      }
      else if (onlyUpdate)
      {
        bandForm.Activate();
      }
      else
      {
        bandForm.Close();
      }
      parent.LayoutMdi(f_mdiLayout);
    }

    /// <summary>
    /// Redraws each window with its current graph type and data.
    /// </summary>
    public void UpdateMDIBands(Form parent)
    {
      foreach (Form child in parent.MdiChildren)
      {
        ((FormBandStat2)child).UpdateWindow();
      }
    }

    public void UpdateMDIBands(Form parent, string graphType, bool operatorData)
    {
      foreach (Form child in parent.MdiChildren)
      {
        FormBandStat2 bandForm = (FormBandStat2)child;
        bandForm.graphType = graphType;
        bandForm.OperatorData = operatorData;
        bandForm.UpdateWindow();
      }
    }

    public void ClearMDIBands(Form parent)
    {
      foreach (Form child in parent.MdiChildren)
      {
        child.Close();
      }
    }

    private void SetData(DataTable dtLog, DataTable dtTotalLog, DataSet dsGoal)
    {
      FormBandStat2.dtByBand = dtLog;
      FormBandStat2.dtTotal = dtTotalLog;
      FormBandStat2.dsGoal = dsGoal;
    }

    private FormBandStat2 FindBandForm(Form parent, float band)
    {
      foreach (Form child in parent.MdiChildren)
      {
        // Bands are matched by exact float equality, so a band has to be passed with the same
        // value it was opened with.
        if (((FormBandStat2)child).band == band)
        {
          return (FormBandStat2)child;
        }
      }
      return null;
    }

    private void OpenBandForm(Form parent, float band, string graphType, bool operatorData, string contestName)
    {
      FormBandStat2 bandForm = new FormBandStat2(band);
      bandForm.graphType = graphType;
      bandForm.OperatorData = operatorData;
      bandForm.contestName = contestName;
      // Setting MdiParent before Show makes the window open inside the parent.
      bandForm.MdiParent = parent;
      bandForm.Show();
    }
  }
}
