/*
 * Lists every tracker except the one passed in, narrowed by a text filter, and passes the chosen
 * tracker to that tracker's ReplaceTracker before closing. DataBind fills the list in the
 * constructor and again on each filter change. Activating a row and the replace button both go
 * through Replace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Properties;


namespace GGExplorer.Client.Forms.Transport
{
	class FReplaceTracker : FBase
	{
		/// <summary>
		/// Tracker being replaced: DataBind skips it, and Replace calls ReplaceTracker on it.
		/// </summary>
		private GGTracker	mTracker;
	
		#region Конструктор

		public FReplaceTracker(GGTracker pTracker)
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
			mTracker				= pTracker;
			Text					= "GG-Explorer: Заміна трасера " + pTracker.SerialNumber;
			DataBind();
		}

		#endregion

		#region Функции

		private void DataBind()
		{
			// Lower-cased and trimmed, so matching ignores case and outer spaces; an empty filter
			// keeps every row.
			String				Filter	= pnlFilter.Text.ToLower().Trim();
			lstTrackers.Items.Clear();
			foreach (GGTracker Tracker in GGTracker.GetAll())
			{
				// Skips the tracker being replaced, so it never appears as a candidate for itself.
				if (Tracker.ID == mTracker.ID)
					continue;
				ListViewItem item	= new ListViewItem();
				item.Text			= Tracker.ID.ToString();
				item.SubItems.Add(Tracker.IMEI.ToString());
				item.SubItems.Add(Tracker.SerialNumber);
				item.SubItems.Add(Tracker.DeviceID.ToString());
				item.SubItems.Add(Tracker.Transport == null ? "" : Tracker.Transport.DisplayName);
				if (Filter.Length > 0)
				{
					Boolean	Pass = true;
					// A row is kept when any cell contains the filter; e.g. filter "ab" keeps a
					// row with serial "XAB1", since both sides are lower-cased.
					for (int i = 0; i < item.SubItems.Count; i++)
					{
						ListViewItem.ListViewSubItem subItem = item.SubItems[i];
						if (subItem.Text.ToLower().Contains(Filter))
						{
							Pass = false;
							break;				
						}
					}
					if (Pass)
						continue;
				}
				// Tag holds the tracker so Replace can read it back from the selected row.
				item.Tag = Tracker;
				lstTrackers.Items.Add(item);
			}
		}

		private void Replace()
		{
			// MultiSelect is off, so at most one row is selected; with none, nothing happens and
			// the form stays open.
			GGTracker		targetTracker	= lstTrackers.SelectedItems.Count == 0 ? null : lstTrackers.SelectedItems[0].Tag as GGTracker;
			if (targetTracker != null)
			{
				mTracker.ReplaceTracker(targetTracker);
				Close();
			}
		}

		#endregion

		#region События

		private void pnlFilter_FilterChanged(object sender, EventArgs e)
		{
			DataBind();
		}

		private void lstTrackers_ItemActivate(object sender, EventArgs e)
		{
			Replace();
		}

		private void btnReplace_Click(object sender, EventArgs e)
		{
			Replace();
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
			toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			lstTrackers = new GGExplorer.Client.Controls.List.WListView();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			columnHeader5 = new System.Windows.Forms.ColumnHeader();
			btnReplace = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            pnlFilter,
            toolStripLabel1});
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 13, 0);
			toolStrip1.Size = new System.Drawing.Size(483, 25);
			toolStrip1.TabIndex = 0;
			toolStrip1.Text = "toolStrip1";
			// 
			// pnlFilter
			// 
			pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			pnlFilter.BackColor = System.Drawing.Color.Transparent;
			pnlFilter.Name = "pnlFilter";
			pnlFilter.Size = new System.Drawing.Size(123, 22);
			pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
			// 
			// toolStripLabel1
			// 
			toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			toolStripLabel1.Name = "toolStripLabel1";
			toolStripLabel1.Size = new System.Drawing.Size(49, 22);
			toolStripLabel1.Text = "Фільтр:";
			// 
			// lstTrackers
			// 
			lstTrackers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			lstTrackers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2,
            columnHeader3,
            columnHeader4,
            columnHeader5});
			lstTrackers.FullRowSelect = true;
			lstTrackers.Location = new System.Drawing.Point(12, 28);
			lstTrackers.MultiSelect = false;
			lstTrackers.Name = "lstTrackers";
			lstTrackers.Size = new System.Drawing.Size(459, 293);
			lstTrackers.SortAsc = false;
			lstTrackers.SortColumn = 0;
			lstTrackers.TabIndex = 2;
			lstTrackers.UseCompatibleStateImageBehavior = false;
			lstTrackers.View = System.Windows.Forms.View.Details;
			lstTrackers.ItemActivate += new System.EventHandler(this.lstTrackers_ItemActivate);
			// 
			// columnHeader1
			// 
			columnHeader1.Text = "ID";
			columnHeader1.Width = 129;
			// 
			// columnHeader2
			// 
			columnHeader2.Text = "IMEI";
			columnHeader2.Width = 113;
			// 
			// columnHeader3
			// 
			columnHeader3.Text = "Серійний номер";
			columnHeader3.Width = 104;
			// 
			// columnHeader4
			// 
			columnHeader4.Text = "DeviceID";
			columnHeader4.Width = 116;
			// 
			// columnHeader5
			// 
			columnHeader5.Text = "Транспорт";
			columnHeader5.Width = 113;
			// 
			// btnReplace
			// 
			btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btnReplace.Location = new System.Drawing.Point(396, 327);
			btnReplace.Name = "btnReplace";
			btnReplace.Size = new System.Drawing.Size(75, 23);
			btnReplace.TabIndex = 3;
			btnReplace.Text = "Замінити";
			btnReplace.UseVisualStyleBackColor = true;
			btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(315, 327);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "Відміна";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// FReplaceTracker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 362);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnReplace);
			this.Controls.Add(lstTrackers);
			this.Controls.Add(toolStrip1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(491, 396);
			this.Name = "FReplaceTracker";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "GG-Explorer: Заміна трасера 5910000";
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private IContainer components;
		private ToolStrip				toolStrip1;
		private WListView				lstTrackers;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnCancel;
		private WFilterToolStripItem pnlFilter;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;

		#endregion
	}
}
