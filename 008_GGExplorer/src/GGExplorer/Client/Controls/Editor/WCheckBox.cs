/*
 * Hosts a CheckBox inside an auto-sized, transparent FlowLayoutPanel so that it can sit as an item
 * on a ToolStrip or StatusStrip. Checked, Text and the CheckedChanged event all pass straight
 * through to the inner box.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace GGExplorer.Client.Controls.Editor
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class WCheckBox: ToolStripControlHost
    {
        private CheckBox chkBox = new CheckBox();
        private FlowLayoutPanel pnlControlPanel;
        
        public event EventHandler CheckedChanged;

        public WCheckBox() : base(new FlowLayoutPanel()) 
        {
            this.chkBox.AutoSize = true;
            // Control is the panel handed to the base constructor; it is kept as a typed field so
            // the check box can be added to it.
            this.pnlControlPanel = (FlowLayoutPanel)this.Control;
            this.pnlControlPanel.AutoSize = true;
            this.pnlControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlControlPanel.Controls.Add(this.chkBox);            
            chkBox.CheckedChanged += new EventHandler(chkBox_CheckedChanged);
        }

        private void chkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
            {
                // The sender passed on is the inner CheckBox, not this host item.
                this.CheckedChanged(sender, e);
            }
        }
        public bool Checked
        {
            get { return this.chkBox.Checked; }
            set { this.chkBox.Checked = value; }
        }

        public override string Text
        {
            get
            {
                return this.chkBox.Text;
            }
            set
            {
                this.chkBox.Text = value;
            }
        }
    }
}
