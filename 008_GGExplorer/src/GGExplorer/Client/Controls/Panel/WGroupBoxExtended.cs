/*
 * A panel that frames a docked group box with a checkbox and a small image button laid over its
 * top edge. Ticking the checkbox enables or disables every nested control recursively and then
 * raises CheckedChanged. The button animates the panel's height between the height it had before
 * collapsing and a fixed strip. The click handler only moves the state from Collapsed or Expanded
 * into a transitional state and starts the timer. Each tick then steps the height, and the last
 * tick settles the state, swaps the arrow image and stops the timer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GGExplorer.Client.Controls.Button;

namespace GGExplorer.Client.Controls.Panel
{
    internal class WGroupBoxExtended : System.Windows.Forms.Panel
    {
        #region Members declaration

        //Collapse step/height are fixed
        const int CollapseStep = 10;
        /// <summary>
        /// Final height when collapsed. Example: from 256, each 50 ms tick removes 10, reaching 26
        /// after 23 ticks; the 24th tick sees 16 &lt;= 18 and snaps to 18.
        /// </summary>
        const int CollapseHeight = 18;        

        /// <summary>
        /// keep the original height before collapsing
        /// </summary>
        int mOriginalHeight;

        /// <summary>
        /// Read by the click and tick handlers; while it is Collapsing or Expanding, button clicks
        /// do nothing.
        /// </summary>
        EState mState;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMain;
        private CheckBox chkEnable;
        private WImageButton btnCollapse;
        private System.Windows.Forms.Timer tmrCollapse;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return chkEnable.Checked;}
            // CheckControl also disables the checkbox and the collapse button, so they are
            // re-enabled afterwards to keep the user able to re-tick or collapse. When the value
            // changes, setting chkEnable.Checked re-enters this setter through
            // chkEnable_CheckedChanged; the inner call sets the same value, so no further event
            // fires.
            set
            {
                chkEnable.Checked = value;
                CheckControl(this, value);
                this.Enabled = true;
                chkEnable.Enabled = true;
                btnCollapse.Enabled = true;
            }
        }
        /// <summary>
        /// Recursive enable/disable function
        /// </summary>
        private void CheckControl(Control pCtrl, bool pEnabled)
        {
            // Depth-first over all descendants, including the group box's own children.
            foreach (Control ctrl in pCtrl.Controls)
            {
                ctrl.Enabled = pEnabled;
                CheckControl(ctrl, pEnabled);
            }
        }


        public bool Collapsible
        {
            get { return btnCollapse.Visible;}
            set { btnCollapse.Visible = value; }
        }
        public string CheckText
        {
            get { return chkEnable.Text; }
            set { chkEnable.Text = value; }
        }

        #endregion //Members declaration

        #region Constructor/Destructor
        public WGroupBoxExtended()
        {
            InitializeComponent();

            Checked = true;
            CheckText = "Change it using CheckText property";

            Collapsible = true;
            btnCollapse.Appearance.SetAllImages(GGExplorer.Client.Properties.Resources.btncontextup);

            mState = EState.Expanded;
        }

        #endregion //Constructor/Destructor

        #region Overridden methods

        protected override void OnResize(EventArgs eventargs)
        {
            // Keeps the button 5 px from the right edge, e.g. width 403 and button width 10 give
            // Left 388.
            base.OnResize(eventargs);
            //recompute left on resize
            btnCollapse.Left = this.Width - btnCollapse.Width - 5; //-5 for spaceness
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            //Step forward: this order is only done to send checkbox/button/groupbox
            //to back ... to let them fix sizing no matter who is added/removed in front

            base.OnControlAdded(e);
            // Each SendToBack pushes that control behind the rest, so the group box ends up
            // backmost with the button and checkbox above it, and user-added controls stay in
            // front.
            chkEnable.SendToBack();
            btnCollapse.SendToBack();
            grpMain.SendToBack();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            //Step forward - see OnControlAdded
            base.OnControlRemoved(e);
            chkEnable.SendToBack();
            btnCollapse.SendToBack();
            grpMain.SendToBack();
        }

        #endregion //Overridden methods

        #region Public methods

        public void Expand()
        {
            // Only acts when fully collapsed; a call during an animation is ignored.
            if (mState == EState.Collapsed)
                btnCollapse.PerformClick();
        }

        public void Collapse()
        {
            if (mState == EState.Expanded)
                btnCollapse.PerformClick();
        }

        public void ToggleCollapse()
        {
            // Works in either settled state; during an animation the click handler ignores it.
            btnCollapse.PerformClick();
        }

        #endregion //Public methods

        #region Private methods

        private void tmrCollapse_Tick(object sender, EventArgs e)
        {
            switch(mState)
            {
                case EState.Collapsing:
                    // Snaps to CollapseHeight instead of stepping below it.
                    if (this.Height - CollapseStep <= CollapseHeight)
                    {
                        this.Height = CollapseHeight;
                        mState = EState.Collapsed;

                        btnCollapse.Appearance.SetAllImages(GGExplorer.Client.Properties.Resources.btncontextdown);
                        btnCollapse.Refresh();

                        tmrCollapse.Stop();
                    }
                    else
                        this.Height = this.Height - CollapseStep;
                    break;

                case EState.Expanding:
                    // Returns to the height saved when the collapse began, even if that is not a
                    // multiple of the step away.
                    if (this.Height + CollapseStep >= mOriginalHeight)
                    {
                        this.Height = mOriginalHeight;

                        mState = EState.Expanded;
                        btnCollapse.Appearance.SetAllImages(GGExplorer.Client.Properties.Resources.btncontextup);
                        btnCollapse.Refresh();

                        tmrCollapse.Stop();
                    }
                    else
                        this.Height = this.Height + CollapseStep;
                    break;
            }
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            switch (mState)
            {
                case EState.Collapsed:
                    mState = EState.Expanding;
                    tmrCollapse.Start();
                    break;
                case EState.Expanded:
                    // Captured before shrinking so the later expand can restore it.
                    mOriginalHeight = this.Height;
                    mState = EState.Collapsing;
                    tmrCollapse.Start();
                    break;
            }
        }
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Routes the user's click through the Checked setter so nested controls follow the
            // checkbox.
            Checked = chkEnable.Checked;

            // Checked for null because no handler may be attached.
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        #endregion //Private methods

        #region Disposer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion //Disposer

        #region Auto-generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GGExplorer.Client.Controls.Button.ImageButtonAppearanceCollection imageButtonAppearanceCollection1 = new GGExplorer.Client.Controls.Button.ImageButtonAppearanceCollection();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance1 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance2 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance3 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance4 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance5 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance6 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance7 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance8 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.btnCollapse = new GGExplorer.Client.Controls.Button.WImageButton();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.tmrCollapse = new System.Windows.Forms.Timer(this.components);
            this.grpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(403, 256);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // btnCollapse
            // 
            this.btnCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            imageButtonAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance1.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance1.Image = null;
            imageButtonAppearance1.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance1.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.Active = imageButtonAppearance1;
            imageButtonAppearance2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance2.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance2.Image = null;
            imageButtonAppearance2.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance2.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.Checked = imageButtonAppearance2;
            imageButtonAppearance3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance3.Image = null;
            imageButtonAppearance3.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance3.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.CheckedActive = imageButtonAppearance3;
            imageButtonAppearance4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance4.Image = null;
            imageButtonAppearance4.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance4.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.CheckedDisabled = imageButtonAppearance4;
            imageButtonAppearance5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance5.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance5.Image = null;
            imageButtonAppearance5.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance5.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.CheckedPressed = imageButtonAppearance5;
            imageButtonAppearance6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance6.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance6.Image = null;
            imageButtonAppearance6.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance6.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.Disabled = imageButtonAppearance6;
            imageButtonAppearance7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance7.Image = null;
            imageButtonAppearance7.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance7.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance7.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.Normal = imageButtonAppearance7;
            imageButtonAppearance8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            imageButtonAppearance8.ForeColor = System.Drawing.SystemColors.WindowText;
            imageButtonAppearance8.Image = null;
            imageButtonAppearance8.ImagePadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearance8.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            imageButtonAppearance8.TextPadding = new System.Windows.Forms.Padding(0);
            imageButtonAppearanceCollection1.Pressed = imageButtonAppearance8;
            this.btnCollapse.Appearance = imageButtonAppearanceCollection1;
            this.btnCollapse.CheckboxBehavior = false;
            this.btnCollapse.Checked = false;
            this.btnCollapse.Location = new System.Drawing.Point(385, 2);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(10, 10);
            this.btnCollapse.TabIndex = 1;
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(8, 0);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // tmrCollapse
            // 
            this.tmrCollapse.Interval = 50;
            this.tmrCollapse.Tick += new System.EventHandler(this.tmrCollapse_Tick);
            // 
            // WGroupBoxExtended
            // 
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnCollapse);
            this.Controls.Add(this.chkEnable);
            this.Size = new System.Drawing.Size(403, 256);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion //Auto-generated code
        /// <summary>
        /// Animation states; Collapsing and Expanding exist only while the timer runs.
        /// </summary>
        private enum EState
        {
            NotInited,
            Collapsed,
            Expanded,
            Collapsing,
            Expanding
        }
    }
}
