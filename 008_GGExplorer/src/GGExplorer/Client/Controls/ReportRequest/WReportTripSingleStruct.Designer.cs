namespace GGExplorer.Client.Controls.ReportRequest
{
    partial class WReportTripSingleStruct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WReportTripSingleStruct));
            this.grpStructure = new System.Windows.Forms.GroupBox();
            this.lstTrips = new System.Windows.Forms.ListView();
            this.imgTrips = new System.Windows.Forms.ImageList(this.components);
            this.grpStructure.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStructure
            // 
            this.grpStructure.Controls.Add(this.lstTrips);
            this.grpStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStructure.Location = new System.Drawing.Point(0, 0);
            this.grpStructure.Name = "grpStructure";
            this.grpStructure.Size = new System.Drawing.Size(561, 126);
            this.grpStructure.TabIndex = 12;
            this.grpStructure.TabStop = false;
            this.grpStructure.Text = "Контроль рейсів";
            // 
            // lstTrips
            // 
            this.lstTrips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTrips.CheckBoxes = true;
            this.lstTrips.Location = new System.Drawing.Point(6, 15);
            this.lstTrips.Name = "lstTrips";
            this.lstTrips.Size = new System.Drawing.Size(549, 105);
            this.lstTrips.SmallImageList = this.imgTrips;
            this.lstTrips.TabIndex = 0;
            this.lstTrips.UseCompatibleStateImageBehavior = false;
            this.lstTrips.View = System.Windows.Forms.View.List;
            // 
            // imgTrips
            // 
            this.imgTrips.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTrips.ImageStream")));
            this.imgTrips.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTrips.Images.SetKeyName(0, "trip16.png");
            // 
            // WReportTripSingleStruct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpStructure);
            this.Name = "WReportTripSingleStruct";
            this.Size = new System.Drawing.Size(561, 126);
            this.grpStructure.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpStructure;
        private System.Windows.Forms.ListView lstTrips;
        private System.Windows.Forms.ImageList imgTrips;


    }
}
