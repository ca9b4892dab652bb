/*
 * Puts a DateTimePicker inside a FlowLayoutPanel with no margin or padding, so it can sit on a
 * ToolStrip or StatusStrip. It forwards the picker's ValueChanged as its own event and passes size
 * changes through to the picker.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;

namespace GGExplorer.Client.Controls.Editor
{
  [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
  public class WDateTimeToolPicker : ToolStripControlHost
  {
    FlowLayoutPanel pnlControlPanel;
    DateTimePicker mPicker = new DateTimePicker();
	
    public WDateTimeToolPicker()
      : base(new FlowLayoutPanel())
    {
      // Control is the panel handed to the base constructor.
      pnlControlPanel = (FlowLayoutPanel)Control;
      pnlControlPanel.AutoSize = true;
      pnlControlPanel.BackColor = Color.Transparent;
      pnlControlPanel.Controls.Add(mPicker);
      mPicker.Margin = new Padding(0);
      pnlControlPanel.Margin = new Padding(0);
      pnlControlPanel.Padding = new Padding(0);     
      mPicker.ValueChanged += new EventHandler(mPicker_ValueChanged);
	    
      mPicker.Dock = DockStyle.Fill;
      pnlControlPanel.Dock = DockStyle.Fill;
    }

    public DateTimePicker DateTimePicker { get { return mPicker; } }

    void mPicker_ValueChanged(object sender, EventArgs e)
    {
      // The sender passed on is the inner picker, not this tool item.
      if (ValueChanged != null)
        ValueChanged(sender, e);
    }

    public event EventHandler ValueChanged;

    public override Size Size
    {
      get
      {
        return base.Size;
      }
      set
      {
        base.Size = value;
        // The picker is resized along with the host so it fills the item.
        mPicker.Size = value;
      }
    }
  }
}
