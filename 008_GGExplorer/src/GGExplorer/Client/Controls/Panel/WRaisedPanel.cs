/*
 * Panel painted as a plain BackColor fill with a raised 3-D border inset one pixel from each edge.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace GGExplorer.Client.Controls.Panel
{
    public class WRaisedPanel : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components;
        public WRaisedPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does not call base.OnPaint, so Paint handlers are not raised. For a 100x50 client area,
        /// the border is drawn at (1,1), sized 98x48.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            Rectangle r = ClientRectangle;
            r.X += 1;
            r.Width -= 2;
            r.Y += 1;
            r.Height -= 2;
            ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Raised);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //WRaisedPanel
            //

            this.Name = "WRaisedPanel";
            this.Size = new System.Drawing.Size(455, 372);
            this.ResumeLayout(false);

        }
    }
}
