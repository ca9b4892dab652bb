/*
 * Help submenu with four buttons. Help opens the application's help file in a maximized window
 * through GGExplorerMain.StartProcess. License and About open modal dialogs, and Request opens an
 * issue report window that is given the main form. None of the handlers collapses the submenu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Forms;
using System.Diagnostics;
using GGExplorer.Client.Forms.Tool;

namespace GGExplorer.Client.Controls.Menu
{
    internal class WSubMenuHelp : GGUserControl, ISubMenu
    {
        private IContainer components;
        private WMenuButton btnHelp;
        private WMenuButton btnLicense;
        private WMenuButton btnAbout;
        private WMenuButton btnRequest;

        public WSubMenuHelp()
        {
            InitializeComponent();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process wProcess = new Process();
            // The path adds a fixed relative part to GGExplorerMain.GGExplorerPath, so the help
            // file must be in the res folder below that path.
            wProcess.StartInfo.FileName = GGExplorerMain.GGExplorerPath  + @"/res/gg-explorer.chm";
            wProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            GGExplorerMain.StartProcess(wProcess);
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            FLicense wForm = new FLicense();
            wForm.ShowDialog();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            FAbout wForm = new FAbout();
            wForm.ShowDialog();
        }

        /// <summary>
        /// Nothing depends on the user, so all four buttons stay visible and the width stays 220,
        /// four buttons at 55 each.
        /// </summary>
        public void OnPreExpand()
        {
            
        }

        private void btnRequest_Click( object sender, EventArgs e )
        {
            FIssueReport wForm = new FIssueReport( FMain.Instance );
            wForm.Show();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.btnAbout = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnLicense = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnHelp = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnRequest = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.SuspendLayout();
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnAbout.Desaturated = false;
            this.btnAbout.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnAbout.Icon = GGExplorer.Client.Properties.Resources.ggtech22;
            this.btnAbout.Location = new System.Drawing.Point( 165, 0 );
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size( 55, 42 );
            this.btnAbout.Style = "Highlight";
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "Про ПЗ";
            this.btnAbout.Click += new System.EventHandler( this.btnAbout_Click );
            // 
            // btnLicense
            // 
            this.btnLicense.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnLicense.Desaturated = false;
            this.btnLicense.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnLicense.Icon = GGExplorer.Client.Properties.Resources.licence;
            this.btnLicense.Location = new System.Drawing.Point( 55, 0 );
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size( 55, 42 );
            this.btnLicense.Style = "Highlight";
            this.btnLicense.TabIndex = 1;
            this.btnLicense.Text = "Ліцензія";
            this.btnLicense.Click += new System.EventHandler( this.btnLicense_Click );
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnHelp.Desaturated = false;
            this.btnHelp.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnHelp.Icon = GGExplorer.Client.Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point( 0, 0 );
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size( 55, 42 );
            this.btnHelp.Style = "Highlight";
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "Допомога";
            this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
            // 
            // btnRequest
            // 
            this.btnRequest.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnRequest.Desaturated = false;
            this.btnRequest.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnRequest.Icon = GGExplorer.Client.Properties.Resources.feedbackIcon;
            this.btnRequest.Location = new System.Drawing.Point( 110, 0 );
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size( 55, 42 );
            this.btnRequest.Style = "Highlight";
            this.btnRequest.TabIndex = 3;
            this.btnRequest.Text = "Запит";
            this.btnRequest.Click += new System.EventHandler( this.btnRequest_Click );
            // 
            // WSubMenuHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnRequest );
            this.Controls.Add( this.btnAbout );
            this.Controls.Add( this.btnLicense );
            this.Controls.Add( this.btnHelp );
            this.Name = "WSubMenuHelp";
            this.Size = new System.Drawing.Size( 220, 42 );
            this.ResumeLayout( false );
        }
    }
}
