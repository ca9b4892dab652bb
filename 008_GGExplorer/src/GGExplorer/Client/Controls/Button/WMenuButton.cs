/*
 * Draws a menu-style button with an icon centred above its text. It switches between Normal,
 * Active and Pressed looks as the mouse enters, leaves, presses and releases. Each state change,
 * new icon or text change triggers an immediate Refresh. Setting Style to Highlight swaps in the
 * highlighted background images, and any other value uses the plain ones. When the control is
 * disabled or Desaturated is set, the icon is drawn faint and the text half transparent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Properties;
using System.Drawing.Imaging;

namespace GGExplorer.Client.Controls.Button
{
    [DefaultEvent("Click")]
    class WMenuButton : Control
    {
        private enum EMenuButtonState { Normal, Active, Pressed }
        private Image mIcon;
        private EMenuButtonState mState;
        private bool mDesaturated;
        private IContainer components;
        private ImageAttributes mColorAttr = new ImageAttributes();

        public WMenuButton()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(0xFF, 0xB3, 0xB1, 0xB4);
            Font = new Font("Nina", 8);
            DoubleBuffered = true;
            float f = 1f;
            // The colour matrix keeps red, green and blue and scales alpha by 0.1, so a
            // desaturated icon is drawn at one tenth opacity.
            ColorMatrix cm = new ColorMatrix(new float[][] { new float[] { f, 0, 0, 0, 0 }, new float[] { 0, f, 0, 0, 0 }, new float[] { 0, 0, f, 0, 0 }, new float[] { 0, 0, 0, 0.1f, 0 }, new float[5], });
            mColorAttr.SetColorMatrix(cm);
            Style = "Normal";
        }

        private EMenuButtonState State { get { return mState; } set { mState = value; Refresh(); } }
        public Image Icon { get { return mIcon; } set { mIcon = value; Refresh(); } }
        /// <summary>
        /// While the control is disabled, the flag is forced to true with no repaint; only an
        /// enabled control can clear it.
        /// </summary>
        public bool Desaturated { get { return mDesaturated; } set { if (Enabled) { mDesaturated = value; Refresh(); } else mDesaturated = true; } }
        public string Style { get; set; }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabling clears the faded look and disabling sets it, overriding any earlier
            // Desaturated value.
            mDesaturated = !Enabled;
            Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SizeF size = e.Graphics.MeasureString(Text, Font);
            // Text is centred horizontally with its top 20 pixels above the bottom edge, and the
            // icon is placed just above that point.
            Point p = new Point((int)((Width - size.Width) / 2), Height - 16 - 4);
            bool h = Style == "Highlight";
            // Drawing coordinates are divided by the main form's current DPI scale, so at a scale
            // of 1.25 a point computed at 100 lands at 80.
            e.Graphics.ScaleTransform(1 / FMain.Instance.CurrentDPIScale, 1 / FMain.Instance.CurrentDPIScale);
            switch (State)
            {
                // The Normal state just fills the clip area with BackColor, while Active and
                // Pressed draw a background image at the origin.
                case EMenuButtonState.Normal: e.Graphics.FillRectangle(new SolidBrush(BackColor), e.ClipRectangle); break;
                case EMenuButtonState.Active:
                    if (h) e.Graphics.DrawImageUnscaled(Resources.hmenubtnbg, 0, 0);
                    else e.Graphics.DrawImageUnscaled(Resources.menubtnbg, 0, 0);
                    break;
                case EMenuButtonState.Pressed:
                    if (h) e.Graphics.DrawImageUnscaled(Resources.hmenubtnbgpress, 0, 0);
                    else e.Graphics.DrawImageUnscaled(Resources.menubtnbgpress, 0, 0);
                    // Pressed shifts the text one pixel right and down. The icon follows it down
                    // because its Y comes from p, and it moves right separately.
                    p.X++; p.Y++; break;
            }

            if (mIcon != null)
            {
                Point ip = new Point((Width - mIcon.Width) / 2, p.Y - mIcon.Height);
                if (State == EMenuButtonState.Pressed) ip.X++;
                if (mDesaturated)
                {
                    Rectangle r = new Rectangle(ip, mIcon.Size);
                    e.Graphics.DrawImage(mIcon, r, 0, 0, mIcon.Width, mIcon.Height, GraphicsUnit.Pixel, mColorAttr);
                }
                else e.Graphics.DrawImageUnscaled(mIcon, ip);
            }
            Color c = ForeColor;
            // Faded text keeps ForeColor's RGB with alpha set to 128.
            if (mDesaturated) c = Color.FromArgb(128, ForeColor);
            e.Graphics.DrawString(Text, Font, new SolidBrush(c), p);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            State = EMenuButtonState.Active;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            State = EMenuButtonState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            State = EMenuButtonState.Pressed;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing returns to Active because the pointer is still over the button; leaving
            // restores Normal.
            State = EMenuButtonState.Active;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WMenuButton
            // 
            this.Name = "WMenuButton";
            this.Size = new System.Drawing.Size(52, 42);
            this.ResumeLayout(false);
        }
    }
}
