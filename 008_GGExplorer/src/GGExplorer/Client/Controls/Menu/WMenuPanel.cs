/*
 * Draws the main menu bar as a row of seven buttons and turns each click into one OnMenuClick
 * event that carries the clicked button and a string key. Commands arrive through Command: a
 * login, or a change to the current user's row or group row, reruns BindSecurity, which enables
 * buttons by the current user's permissions. HighlightButton takes the same keys the click
 * handlers send and greys every button except the chosen one. A timer polls the network client and
 * swaps the network button's icon.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Controls.Button;
using GGExplorer.DataLib;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Controls.Menu
{
    internal class WMenuPanel : GGUserControl
    {
        /// <summary>
        /// Holds the network timer, which is created with this container, so disposing it in
        /// Dispose also frees the timer.
        /// </summary>
        private IContainer components;
        public WMenuButton btnMaps;
        private WMenuButton btnReports;
        private WMenuButton btnSettings;
        private WMenuButton btnNetwork;
        private Timer tmrNetwork;
        private WMenuButton btnDataBase;
        private WMenuButton btnHelp;
        private WMenuButton btnMapTools;

        /// <summary>
        /// Raised with the key "Maps", "Reports", "Settings", "Network", "DataBase", "Help" or
        /// "MapTools"; these are the same keys HighlightButton matches.
        /// </summary>
        public event MenuEventHandler OnMenuClick;


        public WMenuPanel()
        {
            InitializeComponent();
        }

        public override ECmd AcceptedCommands
        {
            get
            {
                return ECmd.UserLoggedIn | ECmd.DataRowChanged;
            }
        }

        public override void Command(Cmd pCmd)
        {
            base.Command(pCmd);

            switch(pCmd.Command)
            {
                case ECmd.DataRowChanged:
                {
                    // Only user and user group rows matter, and the row ID is compared with both
                    // the current user's ID and the current user's group ID, so editing that group
                    // also refreshes the buttons.
                    if( pCmd.TableID == ETableID.TUser || pCmd.TableID == ETableID.TUserGroup )
                    {
                        // current user has been changed
                        if( pCmd.DataRow.ID == GGUser.Current.ID ||  pCmd.DataRow.ID == GGUser.Current.Group.ID )
                        {
                            BindSecurity();
                        }
                    }
                    break;
                }
                case ECmd.UserLoggedIn:
                {
                    BindSecurity();
                    break;
                }
            }
        }


        public void BindSecurity()
        {
            // With nobody logged in the method returns early, and every button keeps whatever
            // Enabled state it had.
            if( GGUser.Current == null )
            {
                return;
            }
            #region 1.btnMaps

            btnMaps.Enabled = GGUser.Current.Can(EGroupPermission.LoadMaps);
            #endregion

            #region 2.btnDataBase

            // Either permission is enough: a user with TransportView but not AdminView still gets
            // the database button.
            btnDataBase.Enabled = GGUser.Current.Can(EGroupPermission.AdminView) ||
                                  GGUser.Current.Can(EGroupPermission.TransportView);
            #endregion

            #region 3.btnReports
            btnReports.Enabled = GGUser.Current.Can(EGroupPermission.ReportEdit);
            #endregion
        }


        public void HighlightButton( String pMenuClicked )
        {
            // A null or empty key means no selection, so every button is shown in full colour. Any
            // other key greys every button and then restores the matching one; an unknown key
            // leaves all of them grey.
            Boolean wIsLoggedIn = !String.IsNullOrEmpty( pMenuClicked );
            // Each child control is cast to WMenuButton here, so the panel must hold only such
            // buttons.
            foreach( WMenuButton btn in Controls )
            {
                btn.Desaturated = wIsLoggedIn;
            }
            if( wIsLoggedIn )
            {
                switch ( pMenuClicked )
                {
                    case "Maps":
                        btnMaps.Desaturated = false;
                        break;

                    case "DataBase":
                        btnDataBase.Desaturated = false;
                        break;
                    
                    case "Reports":
                        btnReports.Desaturated = false;
                        break;
                    
                    case "Settings":
                        btnSettings.Desaturated = false;
                        break;
                    
                    case "Network":
                        btnNetwork.Desaturated = false;
                        break;

                    case "Help":
                        btnHelp.Desaturated = false;
                        break;

                    case "MapTools":
                        btnMapTools.Desaturated = false;
                        break;
                }
            }
        }
        
        private void btnMaps_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed; each handler is
            // attached to one button, so the cast sender is that button.
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "Maps");
            }
        }

        private void btnReports_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "Reports");
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "Settings");
            }
        }

        private void btnNetwork_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "Network");
            }
        }

        private void btnDataBase_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "DataBase");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick(this, (WMenuButton)sender, "Help");
            }
        }

        private void btnMapTools_Click(object sender, EventArgs e)
        {
            if( OnMenuClick != null )
            {
                OnMenuClick( this, (WMenuButton)sender, "MapTools" );
            }
        }

        private void tmrNetwork_Tick( object sender, EventArgs e )
        {
            // The icon is online only in the Connected state and offline for any other state.
            // Until the first tick, the button shows the online icon set in InitializeComponent.
            if(GGNetwork.Instance.State == gartenix.Communication.RPC.ERpcClientState.Connected)
            {
                btnNetwork.Icon = Resources.net_online;
            }
            else
            {
                btnNetwork.Icon = Resources.net_offline;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The buttons sit at 55-pixel steps: Maps at 0, Reports 55, DataBase 110, MapTools 165,
        /// Settings 220, Help 275 and Network 330, so the panel width of 385 is 7 × 55. The timer
        /// is enabled here with a 500 ms interval, so polling starts once the control is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrNetwork = new System.Windows.Forms.Timer( this.components );
            this.btnMapTools = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnMaps = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnReports = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnDataBase = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnSettings = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnHelp = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.btnNetwork = new GGExplorer.Client.Controls.Button.WMenuButton();
            this.SuspendLayout();
            // 
            // tmrNetwork
            // 
            this.tmrNetwork.Enabled = true;
            this.tmrNetwork.Interval = 500;
            this.tmrNetwork.Tick += new System.EventHandler( this.tmrNetwork_Tick );
            // 
            // btnMapTools
            // 
            this.btnMapTools.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnMapTools.Desaturated = false;
            this.btnMapTools.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnMapTools.Icon = GGExplorer.Client.Properties.Resources.maptools;
            this.btnMapTools.Location = new System.Drawing.Point( 165, 0 );
            this.btnMapTools.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnMapTools.Name = "btnMapTools";
            this.btnMapTools.Size = new System.Drawing.Size( 55, 42 );
            this.btnMapTools.Style = "Normal";
            this.btnMapTools.TabIndex = 12;
            this.btnMapTools.Text = "Інструмент";
            this.btnMapTools.Click += new System.EventHandler( this.btnMapTools_Click );
            // 
            // btnMaps
            // 
            this.btnMaps.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnMaps.Desaturated = false;
            this.btnMaps.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnMaps.Icon = GGExplorer.Client.Properties.Resources.mapearth;
            this.btnMaps.Location = new System.Drawing.Point( 0, 0 );
            this.btnMaps.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnMaps.Name = "btnMaps";
            this.btnMaps.Size = new System.Drawing.Size( 55, 42 );
            this.btnMaps.Style = "Normal";
            this.btnMaps.TabIndex = 6;
            this.btnMaps.Text = "Мапи";
            this.btnMaps.Click += new System.EventHandler( this.btnMaps_Click );
            // 
            // btnReports
            // 
            this.btnReports.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnReports.Desaturated = false;
            this.btnReports.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnReports.Icon = GGExplorer.Client.Properties.Resources.reports;
            this.btnReports.Location = new System.Drawing.Point( 55, 0 );
            this.btnReports.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnReports.Name = "btnReports";
            this.btnReports.Size = new System.Drawing.Size( 55, 42 );
            this.btnReports.Style = "Normal";
            this.btnReports.TabIndex = 7;
            this.btnReports.Text = "Звіти";
            this.btnReports.Click += new System.EventHandler( this.btnReports_Click );
            // 
            // btnDataBase
            // 
            this.btnDataBase.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnDataBase.Desaturated = false;
            this.btnDataBase.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnDataBase.Icon = GGExplorer.Client.Properties.Resources.bd;
            this.btnDataBase.Location = new System.Drawing.Point( 110, 0 );
            this.btnDataBase.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnDataBase.Name = "btnDataBase";
            this.btnDataBase.Size = new System.Drawing.Size( 55, 42 );
            this.btnDataBase.Style = "Normal";
            this.btnDataBase.TabIndex = 9;
            this.btnDataBase.Text = "БД";
            this.btnDataBase.Click += new System.EventHandler( this.btnDataBase_Click );
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnSettings.Desaturated = false;
            this.btnSettings.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnSettings.Icon = GGExplorer.Client.Properties.Resources.settings;
            this.btnSettings.Location = new System.Drawing.Point( 220, 0 );
            this.btnSettings.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size( 55, 42 );
            this.btnSettings.Style = "Normal";
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Установки";
            this.btnSettings.Click += new System.EventHandler( this.btnSettings_Click );
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnHelp.Desaturated = false;
            this.btnHelp.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnHelp.Icon = GGExplorer.Client.Properties.Resources.help1;
            this.btnHelp.Location = new System.Drawing.Point( 275, 0 );
            this.btnHelp.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size( 55, 42 );
            this.btnHelp.Style = "Normal";
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "Довідка";
            this.btnHelp.Click += new System.EventHandler( this.btnHelp_Click );
            // 
            // btnNetwork
            // 
            this.btnNetwork.BackColor = System.Drawing.Color.FromArgb( 179, 177, 180 );
            this.btnNetwork.Desaturated = false;
            this.btnNetwork.Font = new System.Drawing.Font( "Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.btnNetwork.Icon = GGExplorer.Client.Properties.Resources.net_online;
            this.btnNetwork.Location = new System.Drawing.Point( 330, 0 );
            this.btnNetwork.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnNetwork.Name = "btnNetwork";
            this.btnNetwork.Size = new System.Drawing.Size( 55, 42 );
            this.btnNetwork.Style = "Normal";
            this.btnNetwork.TabIndex = 8;
            this.btnNetwork.Text = "Мережа";
            this.btnNetwork.Click += new System.EventHandler( this.btnNetwork_Click );
            // 
            // WMenuPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.btnMapTools );
            this.Controls.Add( this.btnMaps );
            this.Controls.Add( this.btnReports );
            this.Controls.Add( this.btnDataBase );
            this.Controls.Add( this.btnSettings );
            this.Controls.Add( this.btnHelp );
            this.Controls.Add( this.btnNetwork );
            this.DoubleBuffered = true;
            this.Name = "WMenuPanel";
            this.Size = new System.Drawing.Size( 385, 42 );
            this.ResumeLayout( false );
        }
    }
}
