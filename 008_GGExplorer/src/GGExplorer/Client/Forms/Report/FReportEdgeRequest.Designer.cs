using System;
using System.Windows.Forms;
using GGExplorer.Client.Controls.ReportRequest;
using gartenix.Core;
using gartenix.Data;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Report
{
    partial class FReportEdgeRequest
    {
        /// <summary> Обязательная переменная конструктора. </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>  Требуемый метод для поддержки конструктора — не изменяйте  содержимое этого метода с помощью редактора кода.   </summary>
        private void InitializeComponent()
        {
            btnPrevious = new Button();
            btnCompose = new Button();
            pnlTransportList = new WReportTransportList();
            groupBox1 = new GroupBox();
            dtpTime = new DateTimePicker();
            dtpDate = new DateTimePicker();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnPrevious
            // 
            btnPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrevious.Location = new System.Drawing.Point(340, 435);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new System.Drawing.Size(104, 32);
            btnPrevious.TabIndex = 25;
            btnPrevious.Text = "Попередні";
            btnPrevious.UseVisualStyleBackColor = true;
            btnPrevious.Click += new EventHandler(btnPrevious_Click);
            // 
            // btnCompose
            // 
            btnCompose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCompose.Location = new System.Drawing.Point(450, 435);
            btnCompose.Name = "btnCompose";
            btnCompose.Size = new System.Drawing.Size(104, 32);
            btnCompose.TabIndex = 29;
            btnCompose.Text = "Сформувати";
            btnCompose.UseVisualStyleBackColor = true;
            btnCompose.Click += new EventHandler(btnCompose_Click);
            // 
            // pnlTransportList
            // 
            pnlTransportList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlTransportList.Location = new System.Drawing.Point(12, 12);
            pnlTransportList.MultiSelect = true;
            pnlTransportList.Name = "pnlTransportList";
            pnlTransportList.Size = new System.Drawing.Size(266, 455);
            pnlTransportList.TabIndex = 23;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            groupBox1.Controls.Add(dtpTime);
            groupBox1.Controls.Add(dtpDate);
            groupBox1.Location = new System.Drawing.Point(284, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(270, 83);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            groupBox1.Text = "За станом на:";
            // 
            // dtpTime
            // 
            dtpTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpTime.Format = DateTimePickerFormat.Time;
            dtpTime.Location = new System.Drawing.Point(17, 45);
            dtpTime.Name = "dtpTime";
            dtpTime.ShowUpDown = true;
            dtpTime.Size = new System.Drawing.Size(238, 20);
            dtpTime.TabIndex = 17;
            dtpTime.Value = new DateTime(2009, 2, 3, 0, 0, 0, 0);
            // 
            // dtpDate
            // 
            dtpDate.Location = new System.Drawing.Point(17, 19);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(238, 20);
            dtpDate.TabIndex = 0;
            // 
            // FReportEdgeRequest
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(566, 479);
            Controls.Add(groupBox1);
            Controls.Add(btnPrevious);
            Controls.Add(btnCompose);
            Controls.Add(pnlTransportList);
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(574, 506);
            Name = "FReportEdgeRequest";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "GG-Explorer: Зріз";
            KeyDown += (new KeyEventHandler(FReportEdge_KeyDown));
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private WReportTransportList pnlTransportList;
        private Button btnCompose;
        private Button btnPrevious;
        private DateTimePicker dtpDate;
        public DateTimePicker dtpTime;
        private GroupBox groupBox1;

    }
}
