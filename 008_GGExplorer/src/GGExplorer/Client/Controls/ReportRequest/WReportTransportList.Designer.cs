namespace GGExplorer.Client.Controls.ReportRequest
{
    partial class WReportTransportList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.txtFilter = new GGExplorer.Client.Controls.Editor.WWaterText();
            this.lstTransport = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnlSelection = new System.Windows.Forms.Panel();
            this.lnkUnselect = new System.Windows.Forms.LinkLabel();
            this.lnkSelectAll = new System.Windows.Forms.LinkLabel();
            this.tmrFilter = new System.Windows.Forms.Timer(this.components);
            this.imgTransport = new System.Windows.Forms.ImageList(this.components);
            this.tmrScrollTo = new System.Windows.Forms.Timer(this.components);
            this.pnlSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFilter.ForeColor = System.Drawing.Color.DarkGray;
            this.txtFilter.Location = new System.Drawing.Point(0, 283);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(321, 18);
            this.txtFilter.TabIndex = 21;
            this.txtFilter.Text = "Фільтр...";
            this.txtFilter.WaterText = "Фільтр...";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // lstTransport
            // 
            this.lstTransport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstTransport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTransport.FullRowSelect = true;
            this.lstTransport.HideSelection = false;
            this.lstTransport.Location = new System.Drawing.Point(0, 0);
            this.lstTransport.MultiSelect = false;
            this.lstTransport.Name = "lstTransport";
            this.lstTransport.Size = new System.Drawing.Size(321, 283);
            this.lstTransport.TabIndex = 20;
            this.lstTransport.UseCompatibleStateImageBehavior = false;
            this.lstTransport.View = System.Windows.Forms.View.Details;
            this.lstTransport.ItemActivate += new System.EventHandler(this.lstTransport_ItemActivate);
            this.lstTransport.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstTransport_ItemChecked);
            this.lstTransport.SelectedIndexChanged += new System.EventHandler(this.lstTransport_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Виберіть авто:";
            this.columnHeader1.Width = 202;
            // 
            // pnlSelection
            // 
            this.pnlSelection.Controls.Add(this.lnkUnselect);
            this.pnlSelection.Controls.Add(this.lnkSelectAll);
            this.pnlSelection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelection.Location = new System.Drawing.Point(0, 301);
            this.pnlSelection.Name = "pnlSelection";
            this.pnlSelection.Size = new System.Drawing.Size(321, 27);
            this.pnlSelection.TabIndex = 24;
            // 
            // lnkUnselect
            // 
            this.lnkUnselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkUnselect.AutoSize = true;
            this.lnkUnselect.Location = new System.Drawing.Point(246, 7);
            this.lnkUnselect.Name = "lnkUnselect";
            this.lnkUnselect.Size = new System.Drawing.Size(72, 13);
            this.lnkUnselect.TabIndex = 1;
            this.lnkUnselect.TabStop = true;
            this.lnkUnselect.Text = "Зняти вибір";
            this.lnkUnselect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUnselect_LinkClicked);
            // 
            // lnkSelectAll
            // 
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.Location = new System.Drawing.Point(4, 7);
            this.lnkSelectAll.Name = "lnkSelectAll";
            this.lnkSelectAll.Size = new System.Drawing.Size(72, 13);
            this.lnkSelectAll.TabIndex = 0;
            this.lnkSelectAll.TabStop = true;
            this.lnkSelectAll.Text = "Обрати все";
            this.lnkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectAll_LinkClicked);
            // 
            // tmrFilter
            // 
            this.tmrFilter.Interval = 2000;
            this.tmrFilter.Tick += new System.EventHandler(this.tmrFilter_Tick);
            // 
            // imgTransport
            // 
            this.imgTransport.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgTransport.ImageSize = new System.Drawing.Size(16, 16);
            this.imgTransport.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmrScrollTo
            // 
            this.tmrScrollTo.Interval = 300;
            this.tmrScrollTo.Tick += new System.EventHandler(this.tmrScrollTo_Tick);
            // 
            // WReportTransportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstTransport);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.pnlSelection);
            this.Name = "WReportTransportList";
            this.Size = new System.Drawing.Size(321, 328);
            this.pnlSelection.ResumeLayout(false);
            this.pnlSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Client.Controls.Editor.WWaterText txtFilter;
        public System.Windows.Forms.ListView lstTransport;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel pnlSelection;
        private System.Windows.Forms.LinkLabel lnkUnselect;
        private System.Windows.Forms.LinkLabel lnkSelectAll;
        private System.Windows.Forms.Timer tmrFilter;
        private System.Windows.Forms.ImageList imgTransport;
        private System.Windows.Forms.Timer tmrScrollTo;
    }
}
