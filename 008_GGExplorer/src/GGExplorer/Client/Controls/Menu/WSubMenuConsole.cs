/*
 * Console submenu with two buttons, Settings and State, placed side by side at 55 pixels each to
 * fill its 110-pixel width. Both click handlers only collapse the submenu through the main form,
 * and neither opens a window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms;

using GGExplorer.Client.Controls.Button;


using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Forms.Object;


namespace GGExplorer.Client.Controls.Menu
{
    internal class WSubMenuConsole : GGUserControl, ISubMenu
    {
        private IContainer components;
        private WMenuButton btnSettings;
        private WMenuButton btnState;

        public WSubMenuConsole()
        {
            InitializeComponent();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
        }

        private void btnState_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
        }

        /// <summary>
        /// Required by ISubMenu. Nothing here depends on the user, so no button is hidden and the
        /// width stays at 110.
        /// </summary>
        public void OnPreExpand()
        {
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
            this.btnState = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnSettings = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.SuspendLayout();
            // 
            // btnState
            // 
            this.btnState.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnState.Desaturated = false;
            this.btnState.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnState.Icon = GGExplorer.Client.Properties.Resources.consolestate;
            this.btnState.Location = new System.Drawing.Point( 55, 0 );
            this.btnState.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnState.Name = "btnState";
            this.btnState.Size = new System.Drawing.Size( 55, 42 );
            this.btnState.Style = "Highlight";
            this.btnState.TabIndex = 1;
            this.btnState.Text = "Стан";
            this.btnState.Click += new System.EventHandler( this.btnState_Click );
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnSettings.Desaturated = false;
            this.btnSettings.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnSettings.Icon = GGExplorer.Client.Properties.Resources.consolesettings;
            this.btnSettings.Location = new System.Drawing.Point( 0, 0 );
            this.btnSettings.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size( 55, 42 );
            this.btnSettings.Style = "Highlight";
            this.btnSettings.TabIndex = 0;
            this.btnSettings.Text = "Налаштування";
            this.btnSettings.Click += new System.EventHandler( this.btnSettings_Click );
            // 
            // WSubMenuConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnState );
            this.Controls.Add( this.btnSettings );
            this.Name = "WSubMenuConsole";
            this.Size = new System.Drawing.Size( 110, 42 );
            this.ResumeLayout( false );
        }
    }
}
