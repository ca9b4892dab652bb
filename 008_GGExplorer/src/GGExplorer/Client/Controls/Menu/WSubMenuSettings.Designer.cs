using System;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Tool;

namespace GGExplorer.Client.Controls.Menu
{
    internal class WSubMenuSettings : GGUserControl, ISubMenu
    {
        private System.ComponentModel.IContainer components = null;
        private WMenuButton btnView;
        private WMenuButton btnSystem;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSystem = new WMenuButton();
            this.btnView = new WMenuButton();
            this.SuspendLayout();
            // 
            // btnSystem
            // 
            this.btnSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnSystem.Desaturated = false;
            this.btnSystem.Font = new System.Drawing.Font("Nina", 8F);
            this.btnSystem.Icon = Properties.Resources.systemsettings;
            this.btnSystem.Location = new System.Drawing.Point(55, 0);
            this.btnSystem.Margin = new System.Windows.Forms.Padding(0);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Size = new System.Drawing.Size(55, 42);
            this.btnSystem.Style = "Highlight";
            this.btnSystem.TabIndex = 1;
            this.btnSystem.Text = "Система";
            this.btnSystem.Click += new System.EventHandler(this.btnSystem_Click);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnView.Desaturated = false;
            this.btnView.Font = new System.Drawing.Font("Nina", 8F);
            this.btnView.Icon = Properties.Resources.viewsettings;
            this.btnView.Location = new System.Drawing.Point(0, 0);
            this.btnView.Margin = new System.Windows.Forms.Padding(0);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(55, 42);
            this.btnView.Style = "Highlight";
            this.btnView.TabIndex = 0;
            this.btnView.Text = "Вид";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // WSubMenuSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSystem);
            this.Controls.Add(this.btnView);
            this.Name = "WSubMenuSettings";
            this.Size = new System.Drawing.Size(110, 42);
            this.ResumeLayout(false);

        }

        #endregion

        public WSubMenuSettings()
        {
            InitializeComponent();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FSettingsInterface f = new FSettingsInterface();
            f.Show();
        }

        private void btnSystem_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FSettingsSystem f = new FSettingsSystem();
            f.Show();
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
        }

        public void OnPreExpand()
        { }
    }
}
