using System.Windows.Forms;

namespace GGExplorer.Client.Controls.ReportPanel {
	partial class WStabilityDetailGrid {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.grdDetails = new DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// grdDetails
			// 
			this.grdDetails.AllowUserToAddRows = false;
			this.grdDetails.AllowUserToDeleteRows = false;
			this.grdDetails.AllowUserToResizeColumns = false;
			this.grdDetails.AllowUserToResizeRows = false;
			this.grdDetails.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdDetails.DefaultCellStyle = dataGridViewCellStyle3;
			this.grdDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdDetails.GridColor = System.Drawing.SystemColors.Control;
			this.grdDetails.Location = new System.Drawing.Point(0, 0);
			this.grdDetails.MultiSelect = false;
			this.grdDetails.Name = "grdDetails";
			this.grdDetails.ReadOnly = true;
			this.grdDetails.RowHeadersVisible = false;
			this.grdDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDetails.Size = new System.Drawing.Size(610, 324);
			this.grdDetails.TabIndex = 2;
			this.grdDetails.CellDoubleClick += new DataGridViewCellEventHandler(this.grdDetails_CellDoubleClick);
			this.grdDetails.SelectionChanged += new System.EventHandler(this.grdDetails_SelectionChanged);
			// 
			// WStabilityDetailGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdDetails);
			this.Name = "WStabilityDetailGrid";
			this.Size = new System.Drawing.Size(610, 324);
			((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DataGridView grdDetails;
	}
}
