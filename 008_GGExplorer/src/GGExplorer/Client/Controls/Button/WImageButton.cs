/*
 * A custom-drawn button that paints an image and aligned text, picking the look from its
 * appearance collection by mouse state and, if checkbox behavior is on, by the checked flag. The
 * mouse overrides move the private State between Normal, Active and Pressed, and each real change
 * triggers a repaint. A click toggles Checked before Click is raised, and Checked raises
 * CheckedChanged. Painting clears to the parent's color, draws the image unscaled at its padding
 * offset, then measures the text and places it inside the padded text area according to TextAlign.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Button
{
	[DefaultEvent("Click")]
	public partial class WImageButton : Control
	{
		public event EventHandler CheckedChanged;

        /// <summary>
        /// Mouse-driven state; painting ignores it while the control is disabled.
        /// </summary>
        private EImageButtonState mState;
        private bool mChecked;
        private bool mCheckboxBehavior;

        /// <summary>
        /// Set to a fresh collection in the constructor; the converter lets the designer's property
        /// grid expand it.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageButtonAppearanceCollection Appearance { get; set; }

        public bool CheckboxBehavior
        {
            get { return mCheckboxBehavior; }
            set
            {
                // Repaint because this flag decides whether the checked appearance is used at all.
                mCheckboxBehavior = value;
                Refresh();
            }
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                // CheckedChanged is raised on every assignment, even when the value does not
                // change.
                mChecked = value;
                Refresh();
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        private EImageButtonState State
        {
            get
            {
                return mState;
            }
            set
            {
                // Repaint only on a real change, so repeated mouse events with the same state do
                // not redraw.
                if (value != mState)
                {
                    mState = value;
                    this.Refresh();
                }
            }
        }

        public WImageButton()
        {
            InitializeComponent();

            Appearance = new ImageButtonAppearanceCollection();
            // The whole surface is cleared and redrawn on each paint, so double buffering is used.
            DoubleBuffered = true;
        }


        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(Parent.BackColor);
            // Disabled overrides any mouse state, and checked is passed as false unless
            // CheckboxBehavior is set.
            ImageButtonAppearance ap = Appearance.GetAppearance(Enabled ? mState : EImageButtonState.Disabled, CheckboxBehavior ? Checked : false);
            if (ap.Image != null)
                pe.Graphics.DrawImageUnscaled(ap.Image, new Point(ap.ImagePadding.Left, ap.ImagePadding.Top));

            // The client area shrunk by TextPadding; a 100x30 client with padding 5 on all sides
            // gives (5, 5, 90, 20).
            Rectangle textRec = new Rectangle(ClientRectangle.Left + ap.TextPadding.Left,
                ClientRectangle.Top + ap.TextPadding.Top,
                ClientRectangle.Width - ap.TextPadding.Horizontal,
                ClientRectangle.Height - ap.TextPadding.Vertical);

            SizeF sz = pe.Graphics.MeasureString(Text, ap.Font);
            // The measured size is truncated to whole pixels for the layout arithmetic.
            Size tsz = new Size((int)sz.Width, (int)sz.Height);

            Point loc = new Point();
            switch (ap.TextAlign)
            {
                case ContentAlignment.TopLeft:
                    loc = textRec.Location;
                    break;
                case ContentAlignment.TopCenter:
                    loc.Y = textRec.Top;
                    // Horizontal centering, for example width 90, X 5 and text width 40 gives (90
                    // - 40) / 2 + 5 = 30.
                    loc.X = (textRec.Width - tsz.Width) / 2 + textRec.X;
                    break;
                case ContentAlignment.TopRight:
                    loc.Y = textRec.Top;
                    loc.X = textRec.Right - tsz.Width;
                    break;
                case ContentAlignment.MiddleLeft:
                    loc.Y = (textRec.Height - tsz.Height) / 2 + textRec.Y;
                    loc.X = textRec.X;
                    break;
                case ContentAlignment.MiddleCenter:
                    loc.Y = (textRec.Height - tsz.Height) / 2 + textRec.Y;
                    loc.X = (textRec.Width - tsz.Width) / 2 + textRec.X;
                    break;
                case ContentAlignment.MiddleRight:
                    loc.Y = (textRec.Height - tsz.Height) / 2 + textRec.Y;
                    loc.X = textRec.Right - tsz.Width;
                    break;
                case ContentAlignment.BottomLeft:
                    // Bottom alignment puts the text's lower edge on the rectangle's bottom edge.
                    loc.Y = textRec.Y + textRec.Height - tsz.Height;
                    loc.X = textRec.X;
                    break;
                case ContentAlignment.BottomCenter:
                    loc.Y = textRec.Y + textRec.Height - tsz.Height;
                    loc.X = (textRec.Width - tsz.Width) / 2 + textRec.X;
                    break;
                case ContentAlignment.BottomRight:
                    loc.Y = textRec.Y + textRec.Height - tsz.Height;
                    loc.X = textRec.Right - tsz.Width;
                    break;
            }

            pe.Graphics.DrawString(Text, ap.Font, new SolidBrush(ap.ForeColor), loc);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            State = EImageButtonState.Active;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            State = EImageButtonState.Normal;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            State = EImageButtonState.Pressed;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The pointer is still over the control on release, so it returns to the hover state
            // instead of Normal.
            State = EImageButtonState.Active;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Toggling before base.OnClick means Click handlers already see the new Checked value.
            if (CheckboxBehavior)
                Checked = !Checked;
            base.OnClick(e);
        }

        public void PerformClick()
        {
            // Routing through OnClick means the checkbox toggle also happens for a programmatic
            // click.
            OnClick(EventArgs.Empty);
        }
	}
}
