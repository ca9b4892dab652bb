using System;
using System.Windows.Forms;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Forms.Service;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms.Tool;
using gartenix.Data;

namespace GGExplorer.Client.Controls.Menu
{
    internal class WSubMenuReports : GGUserControl, ISubMenu
    {
        private System.ComponentModel.IContainer components = null;
        private WMenuButton btnTrip;
        private WMenuButton btnGroup;
        private WMenuButton btnTechState;
        private WMenuButton btnBilling;
        private WMenuButton btnStability;
        private WMenuButton btnEdgeReport;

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
            this.btnGroup = new WMenuButton();
            this.btnTrip = new WMenuButton();
            this.btnTechState = new WMenuButton();
            this.btnBilling = new WMenuButton();
            this.btnStability = new WMenuButton();
            this.btnEdgeReport = new WMenuButton();
            this.SuspendLayout();
            // 
            // btnGroup
            // 
            this.btnGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnGroup.Desaturated = false;
            this.btnGroup.Font = new System.Drawing.Font("Nina", 8F);
            this.btnGroup.Icon = Properties.Resources.transportgrp32;
            this.btnGroup.Location = new System.Drawing.Point(55, 0);
            this.btnGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(55, 42);
            this.btnGroup.Style = "Highlight";
            this.btnGroup.TabIndex = 1;
            this.btnGroup.Text = "Груповий";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnTrip
            // 
            this.btnTrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnTrip.Desaturated = false;
            this.btnTrip.Font = new System.Drawing.Font("Nina", 8F);
            this.btnTrip.Icon = Properties.Resources.reporttrip;
            this.btnTrip.Location = new System.Drawing.Point(0, 0);
            this.btnTrip.Margin = new System.Windows.Forms.Padding(0);
            this.btnTrip.Name = "btnTrip";
            this.btnTrip.Size = new System.Drawing.Size(55, 42);
            this.btnTrip.Style = "Highlight";
            this.btnTrip.TabIndex = 0;
            this.btnTrip.Text = "Рейсовий";
            this.btnTrip.Click += new System.EventHandler(this.btnTrip_Click);
            // 
            // btnTechState
            // 
            this.btnTechState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnTechState.Desaturated = false;
            this.btnTechState.Font = new System.Drawing.Font("Nina", 8F);
            this.btnTechState.Icon = Properties.Resources.reporttechstate;
            this.btnTechState.Location = new System.Drawing.Point(165, 0);
            this.btnTechState.Margin = new System.Windows.Forms.Padding(0);
            this.btnTechState.Name = "btnTechState";
            this.btnTechState.Size = new System.Drawing.Size(55, 42);
            this.btnTechState.Style = "Highlight";
            this.btnTechState.TabIndex = 2;
            this.btnTechState.Text = "Тех. стан.";
            this.btnTechState.Click += new System.EventHandler(this.btnTechState_Click);
            // 
            // btnBilling
            // 
            this.btnBilling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnBilling.Desaturated = false;
            this.btnBilling.Font = new System.Drawing.Font("Nina", 8F);
            this.btnBilling.Icon = Properties.Resources.reports;
            this.btnBilling.Location = new System.Drawing.Point(220, 0);
            this.btnBilling.Margin = new System.Windows.Forms.Padding(0);
            this.btnBilling.Name = "btnBilling";
            this.btnBilling.Size = new System.Drawing.Size(55, 42);
            this.btnBilling.Style = "Highlight";
            this.btnBilling.TabIndex = 3;
            this.btnBilling.Text = "Біллінг";
            this.btnBilling.Click += new System.EventHandler(this.btnBilling_Click);
            // 
            // btnStability
            // 
            this.btnStability.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnStability.Desaturated = false;
            this.btnStability.Font = new System.Drawing.Font("Nina", 8F);
            this.btnStability.Icon = Properties.Resources.reportevent;
            this.btnStability.Location = new System.Drawing.Point(275, 0);
            this.btnStability.Margin = new System.Windows.Forms.Padding(0);
            this.btnStability.Name = "btnStability";
            this.btnStability.Size = new System.Drawing.Size(55, 42);
            this.btnStability.Style = "Highlight";
            this.btnStability.TabIndex = 4;
            this.btnStability.Text = "Контроль";
            this.btnStability.Click += new System.EventHandler(this.btnStability_Click);
            // 
            // btnEdgeReport
            // 
            this.btnEdgeReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.btnEdgeReport.Desaturated = false;
            this.btnEdgeReport.Font = new System.Drawing.Font("Nina", 8F);
            this.btnEdgeReport.Icon = Properties.Resources.edgereport;
            this.btnEdgeReport.Location = new System.Drawing.Point(110, 0);
            this.btnEdgeReport.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdgeReport.Name = "btnEdgeReport";
            this.btnEdgeReport.Size = new System.Drawing.Size(55, 42);
            this.btnEdgeReport.Style = "Highlight";
            this.btnEdgeReport.TabIndex = 5;
            this.btnEdgeReport.Text = "Зріз";
            this.btnEdgeReport.Click += new System.EventHandler(this.btnEdgeReport_Click);
            // 
            // WSubMenuReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(209)))), ((int)(((byte)(212)))));
            this.Controls.Add(this.btnEdgeReport);
            this.Controls.Add(this.btnStability);
            this.Controls.Add(this.btnBilling);
            this.Controls.Add(this.btnTechState);
            this.Controls.Add(this.btnGroup);
            this.Controls.Add(this.btnTrip);
            this.Name = "WSubMenuReports";
            this.Size = new System.Drawing.Size(330, 42);
            this.ResumeLayout(false);

        }

        #endregion

        public WSubMenuReports()
        {
            InitializeComponent();
        }

        private void btnTrip_Click(object sender, EventArgs e)
        {
            if (GGLogicBase<TTransportRow, GGTransport>.GetAll().Count == 0)
            {
                GGMessageBox.Error("У Вас немає жодного транспортного засобу!");
                return;
            }
            FMain.Instance.CollapseSubMenu();
            FReportTripRequest f = new FReportTripRequest((GGTransport)null);
            f.Show();
        }

        public void OnPreExpand()
        {
            btnGroup.Enabled = btnTrip.Enabled = btnEdgeReport.Enabled = !Client.Report.ReportView.Instance.HasGroupReport;

            btnBilling.Visible = GGUser.Current.Can(EGroupPermission.BillingReportView);
            // Контроль stands after Біллінг, or in its place while it is hidden.
            btnStability.Left = btnBilling.Visible ? btnBilling.Right : btnBilling.Left;

            btnStability.Visible = true;

            const int deltaWidth = 55; //ширина кнопки

            int w = 0;
            foreach (Control c in this.Controls)
            {
                if (c.Visible)
                    w += deltaWidth;
            }

            this.Width = w;
        }

        private void btnGroup_Click(object sender, EventArgs e)
        {
            if (GGLogicBase<TTransportRow, GGTransport>.GetAll().Count == 0)
            {
                GGMessageBox.Error("У Вас немає жодного транспортного засобу!");
                return;
            }
            FMain.Instance.CollapseSubMenu();
            FReportGroupRequest f = new FReportGroupRequest();
            f.Show();
        }

        private void btnTechState_Click(object sender, EventArgs e)
        {
            if (GGLogicBase<TTransportRow, GGTransport>.GetAll().Count == 0)
            {
                GGMessageBox.Error("У Вас немає жодного транспортного засобу!");
                return;
            }
            FMain.Instance.CollapseSubMenu();
            FTechStateReport f = new FTechStateReport();
            f.Show();
        }

        private void btnBilling_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FBilling f = new FBilling();
            f.Show();
        }

        private void btnStability_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FStabilityReport f = new FStabilityReport();
            f.Show();
        }

        private void btnEdgeReport_Click(object sender, EventArgs e)
        {
            FMain.Instance.CollapseSubMenu();
            FReportEdgeRequest f = new FReportEdgeRequest();
            f.Show();
        }
    }
}
