/*
 * Database submenu whose buttons open list and admin windows from a flow panel. Before the submenu
 * expands, OnPreExpand hides the buttons the current user has no permission for and shrinks the
 * control to fit the buttons still visible. Each click handler creates a new non-modal window. The
 * Transport, Objects and Admin handlers also collapse the submenu, while the Events and LogBook
 * handlers leave it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GGExplorer.Client.Forms;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Client.Forms.Admin;

namespace GGExplorer.Client.Controls.Menu
{
    internal class WSubMenuDb : GGUserControl, ISubMenu
    {
        private IContainer components;
        /// <summary>
        /// The panel flows visible buttons left to right, so a hidden button leaves no gap, and the
        /// designer Location values do not decide the final positions.
        /// </summary>
        private FlowLayoutPanel pnlFlow;
        private WMenuButton btnTransport;
        private WMenuButton btnAdminMenu;
        private WMenuButton btnObjects;
        private WMenuButton btnEvents;
        private WMenuButton btnLogBook;

        public WSubMenuDb()
        {
            InitializeComponent();
        }

        private void btnTransport_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FTransportList wForm = new FTransportList();
            wForm.Show();
        }

        private void btnObjects_Click( object sender, EventArgs e )
        {
            FMapObjects wForm = new FMapObjects();
            wForm.Show();
            FMain.Instance.CollapseSubMenu();
        }

        private void btnAdminMenu_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FAdmin  wForm = new FAdmin();
            wForm.Show();
        }

        private void btnChangeCompany_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
        }

        /// <summary>
        /// Needs a logged-in user, because GGUser.Current is read without a null check. Objects and
        /// Events are not touched here, so Objects stays visible and Events keeps its designer
        /// setting of hidden.
        /// </summary>
        public void OnPreExpand()
        {
            btnAdminMenu.Visible = GGUser.Current.Can(EGroupPermission.AdminView);
            btnLogBook.Visible = GGUser.Current.Can(EGroupPermission.LogBookView);
            btnTransport.Visible = GGUser.Current.Can(EGroupPermission.TransportView);

            // Width is 55 per visible button and must match the buttons' width. For example,
            // hiding Admin leaves Transport, Objects and LogBook visible: 3 × 55 = 165. The control
            // does not autoscale, since the font of the bar it joins would scale this width again.
            Int32 wWidth = 0;
            foreach( Control ctl in pnlFlow.Controls )
            {
                if( ctl.Visible )
                {
                    wWidth += 55;
                }
            }
            // With every permission held the width is 4 × 55 = 220. With none, only Objects
            // remains and the width is 55.
            this.Width = wWidth;

        }

        private void btnLogBook_Click( object sender, EventArgs e )
        {
            FLogBook wForm = new FLogBook();
            wForm.Show();
        }

        private void btnEvents_Click( object sender, EventArgs e )
        {
            FEventList wForm = new FEventList();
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
            this.pnlFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTransport = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnObjects = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnEvents = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnAdminMenu = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnLogBook = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.pnlFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFlow
            // 
            this.pnlFlow.Controls.Add( this.btnTransport );
            this.pnlFlow.Controls.Add( this.btnObjects );
            this.pnlFlow.Controls.Add( this.btnAdminMenu );
            this.pnlFlow.Controls.Add( this.btnLogBook );
            this.pnlFlow.Controls.Add( this.btnEvents );
            this.pnlFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFlow.Location = new System.Drawing.Point( 0, 0 );
            this.pnlFlow.Margin = new System.Windows.Forms.Padding( 0 );
            this.pnlFlow.Name = "pnlFlow";
            this.pnlFlow.Size = new System.Drawing.Size( 275, 42 );
            this.pnlFlow.TabIndex = 0;
            // 
            // btnTransport
            // 
            this.btnTransport.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnTransport.Desaturated = false;
            this.btnTransport.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnTransport.Icon = GGExplorer.Client.Properties.Resources.truck1;
            this.btnTransport.Location = new System.Drawing.Point( 0, 0 );
            this.btnTransport.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnTransport.Name = "btnTransport";
            this.btnTransport.Size = new System.Drawing.Size( 55, 42 );
            this.btnTransport.Style = "Highlight";
            this.btnTransport.TabIndex = 8;
            this.btnTransport.Text = "Транспорт";
            this.btnTransport.Click += new System.EventHandler( this.btnTransport_Click );
            // 
            // btnObjects
            // 
            this.btnObjects.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnObjects.Desaturated = false;
            this.btnObjects.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnObjects.Icon = GGExplorer.Client.Properties.Resources.mapobjects;
            this.btnObjects.Location = new System.Drawing.Point( 55, 0 );
            this.btnObjects.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnObjects.Name = "btnObjects";
            this.btnObjects.Size = new System.Drawing.Size( 55, 42 );
            this.btnObjects.Style = "Highlight";
            this.btnObjects.TabIndex = 10;
            this.btnObjects.Text = "Об'єкти";
            this.btnObjects.Click += new System.EventHandler( this.btnObjects_Click );
            // 
            // btnEvents
            // 
            this.btnEvents.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnEvents.Desaturated = false;
            this.btnEvents.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnEvents.Icon = GGExplorer.Client.Properties.Resources.dbevents;
            this.btnEvents.Location = new System.Drawing.Point( 220, 0 );
            this.btnEvents.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnEvents.Name = "btnEvents";
            this.btnEvents.Size = new System.Drawing.Size( 55, 42 );
            this.btnEvents.Style = "Highlight";
            this.btnEvents.TabIndex = 9;
            this.btnEvents.Text = "Події";
            this.btnEvents.Visible = false;
            this.btnEvents.Click += new System.EventHandler( this.btnEvents_Click );
            // 
            // btnAdminMenu
            // 
            this.btnAdminMenu.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnAdminMenu.Desaturated = false;
            this.btnAdminMenu.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnAdminMenu.Icon = GGExplorer.Client.Properties.Resources.admin;
            this.btnAdminMenu.Location = new System.Drawing.Point( 110, 0 );
            this.btnAdminMenu.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnAdminMenu.Name = "btnAdminMenu";
            this.btnAdminMenu.Size = new System.Drawing.Size( 55, 42 );
            this.btnAdminMenu.Style = "Highlight";
            this.btnAdminMenu.TabIndex = 11;
            this.btnAdminMenu.Text = "Адмін";
            this.btnAdminMenu.Click += new System.EventHandler( this.btnAdminMenu_Click );
            // 
            // btnLogBook
            // 
            this.btnLogBook.BackColor = System.Drawing.Color.FromArgb( 211, 209, 212 );
            this.btnLogBook.Desaturated = false;
            this.btnLogBook.Font = new System.Drawing.Font( "Nina", 8F );
            this.btnLogBook.Icon = GGExplorer.Client.Properties.Resources.logbook;
            this.btnLogBook.Location = new System.Drawing.Point( 165, 0 );
            this.btnLogBook.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnLogBook.Name = "btnLogBook";
            this.btnLogBook.Size = new System.Drawing.Size( 55, 42 );
            this.btnLogBook.Style = "Highlight";
            this.btnLogBook.TabIndex = 13;
            this.btnLogBook.Text = "Журнал";
            this.btnLogBook.Click += new System.EventHandler( this.btnLogBook_Click );
            // 
            // WSubMenuDb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.pnlFlow );
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "WSubMenuDb";
            this.Size = new System.Drawing.Size( 275, 42 );
            this.pnlFlow.ResumeLayout( false );
            this.ResumeLayout( false );
        }
    }
}
