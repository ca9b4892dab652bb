/*
 * Lets the user keep named presets of table columns for tracking data, each preset being a list of
 * column settings keyed by preset name. The constructor copies the user's stored presets into
 * mPresets, and every later edit touches only that copy. Selecting a preset fills the check boxes
 * through BindColumns, and checking a box writes back to the selected preset's list. Adding,
 * renaming and deleting change mPresets keys together with lstPresets items. Save hands mPresets
 * to the user settings and schedules an update, while Cancel drops it.
 */
namespace GGExplorer.Client.Forms.Transport
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using GGExplorer.Client.BusinessLogic;
  using gartenix.Core;

  partial class FTrackingDataPresets : FBase
  {
    /// <summary>
    /// Set while BindColumns loads check marks, so lstColumns_ItemChecked does not write them back
    /// into the preset.
    /// </summary>
    private bool mPreventCheck;
    /// <summary>
    /// True from btnPresetAdd_Click until the next BeforeLabelEdit, so cancelling the first name
    /// edit removes the new preset.
    /// </summary>
    private bool mNewPreset;

    CDictionary<string, List<GridColumnSettings>> mPresets = new CDictionary<string, List<GridColumnSettings>>();

    public FTrackingDataPresets()
    {
      InitializeComponent();
      // The columns are filled before BindData selects a preset, so the check marks cover the
      // generated ADC and digital items too.
      FillColumns();
      foreach (string key in GGUser.Current.GuiSettings.TrackingDataTablePresets.Keys)
      {
        List<GridColumnSettings> l = new List<GridColumnSettings>();
        foreach (GridColumnSettings c in GGUser.Current.GuiSettings.TrackingDataTablePresets[key])
        {
          // The settings are copied field by field so that edits made here leave the stored
          // presets unchanged until Save.
          GridColumnSettings gc = new GridColumnSettings();
          gc.ColName = c.ColName;
          gc.Order = c.Order;
          gc.Visible = c.Visible;
          gc.Width = c.Width;
          l.Add(gc);
        }
        mPresets[key] = l;
      }
      BindData();
    }

    void FillColumns()
    {
      // Adds three items per ADC channel, 0 to 31, giving 96 items. Their tags, such as "ADC5",
      // "ADCVal5" and "ADCFilt5", are matched against ColName.
      for (int i = 0; i < 32; i++)
      {
        ListViewItem item = new ListViewItem("АЦП" + i + " трас.");
        item.Group = lstColumns.Groups["grpADC"];
        item.Tag = "ADC" + i;
        lstColumns.Items.Add(item);

        item = new ListViewItem("АЦП" + i + " знач.");
        item.Group = lstColumns.Groups["grpADC"];
        item.Tag = "ADCVal" + i;
        lstColumns.Items.Add(item);
        item = new ListViewItem("АЦП" + i + " фільтр.");
        item.Group = lstColumns.Groups["grpADC"];
        item.Tag = "ADCFilt" + i;
        lstColumns.Items.Add(item);
      }

      // Adds 64 digital input items, tagged "DIG0" to "DIG63".
      for (int i = 0; i < 64; i++)
      {
        ListViewItem item = new ListViewItem("Вхід " + i);
        item.Group = lstColumns.Groups["grpDigital"];
        item.Tag = "DIG" + i;
        lstColumns.Items.Add(item);
      }
    }

    private void BindData()
    {
      lstPresets.Items.Clear();
      foreach (string key in mPresets.Keys)
      {
        lstPresets.Items.Add(key);
      }
      if (lstPresets.Items.Count > 0)
      {
        // Selects the last used preset, or the first one if it is not found; FindItemWithText
        // matches by text prefix.
        ListViewItem lvi = lstPresets.FindItemWithText(GGUser.Current.GuiSettings.TrackingDataLastPreset);
        if (lvi == null)
        {
          lvi = lstPresets.Items[0];
        }
        lvi.Selected = true;
      }
      else
      {
        lstColumns.Enabled = false;
      }
    }

    private void lstPresets_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lstPresets.SelectedItems.Count > 0)
      {
        lstColumns.Enabled = true;
        BindColumns(lstPresets.SelectedItems[0].Text);
      }
      else
      {
        lstColumns.Enabled = false;
      }
    }

    private void BindColumns(string pPresetName)
    {
      mPreventCheck = true;
      foreach (ListViewItem lvi in lstColumns.Items)
      {
        // Columns missing from the preset show as unchecked.
        lvi.Checked = false;
        foreach (GridColumnSettings gc in mPresets[pPresetName])
        {
          if (gc.ColName == lvi.Tag.ToString())
          {
            lvi.Checked = gc.Visible;
            break;
          }
        }
      }
      mPreventCheck = false;
    }

    private void lstColumns_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      if (mPreventCheck) return;
      List<GridColumnSettings> list = GetSelectedSettings();
      if (list != null)
      {
        bool add = true;
        foreach (GridColumnSettings gc in list)
        {
          if (gc.ColName == e.Item.Tag.ToString())
          {
            gc.Visible = e.Item.Checked;
            add = false;
            break;
          }
        }
        if (add)
        {
          // A column not yet in the preset is appended with Order -1 and Width 100.
          GridColumnSettings gc = new GridColumnSettings();
          gc.ColName = e.Item.Tag.ToString();
          gc.Order = -1;
          gc.Visible = e.Item.Checked;
          gc.Width = 100;
          list.Add(gc);
        }

      }
    }

    private List<GridColumnSettings> GetSelectedSettings()
    {
      if (lstPresets.SelectedItems.Count > 0)
      {
        return mPresets[lstPresets.SelectedItems[0].Text];
      }
      else
      {
        return null;
      }
    }

    private void btnPresetAdd_Click(object sender, EventArgs e)
    {
      string newName = "Нове налаштування";
      int i = 0;
      bool found;
      // Appends the counter to the name each time it collides. For example, if "Нове налаштування"
      // and "Нове налаштування0" both exist, the result is "Нове налаштування01".
      do
      {
        found = false;
        foreach (string key in mPresets.Keys)
        {
          if (key == newName)
          {
            newName += i.ToString();
            i++;
            found = true;
            break;
          }
        }
      } while (found);
      List<GridColumnSettings> l = new List<GridColumnSettings>();
      mPresets[newName] = l;
      ListViewItem lvi = new ListViewItem(newName);
      lstPresets.Items.Add(lvi);
      lvi.BeginEdit();
      // Set after BeginEdit, so the BeforeLabelEdit for this same edit does not clear it.
      mNewPreset = true;
    }

    private void btnPresetEdit_Click(object sender, EventArgs e)
    {
      if (lstPresets.SelectedItems.Count > 0)
      {
        lstPresets.SelectedItems[0].BeginEdit();
      }
    }

    private void btnPresetDelete_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem lvi in lstPresets.SelectedItems)
      {
        mPresets.Remove(lvi.Text);
        lvi.Remove();
      }
    }

    private void lstPresets_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
      string oldName = lstPresets.Items[e.Item].Text;
      // A null label means the edit was cancelled, and a new preset that never got a name is
      // removed.
      if (e.Label == null)
      {
        if (mNewPreset)
        {
          mPresets.Remove(oldName);
          lstPresets.Items.RemoveAt(e.Item);
        }
        return;
      }
      if (e.Label.Length == 0)
      {
        e.CancelEdit = true;
        return;
      }
      // Rejects a name already used by another item; the item itself is skipped so that keeping
      // the same name passes.
      foreach (ListViewItem lvi in lstPresets.Items)
      {
        if (lvi.Text == e.Label && e.Item != lvi.Index)
        {
          e.CancelEdit = true;
          return;
        }
      }
      // The key is moved to the new name and the same column list is kept.
      List<GridColumnSettings> list = mPresets[oldName];
      mPresets.Remove(oldName);
      mPresets[e.Label] = list;
      e.CancelEdit = false;
    }

    private void lstPresets_BeforeLabelEdit(object sender, LabelEditEventArgs e)
    {
      mNewPreset = false;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // Saves the working dictionary itself rather than a copy.
      GGUser.Current.GuiSettings.TrackingDataTablePresets = mPresets;
      DialogResult = DialogResult.OK;
      GGUser.Current.ScheduleUpdate();
      Close();
    }
  }
}
