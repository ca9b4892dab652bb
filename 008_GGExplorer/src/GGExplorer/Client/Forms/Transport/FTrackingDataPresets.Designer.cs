namespace GGExplorer.Client.Forms.Transport
{
  using System;
  using System.Windows.Forms;

  partial class FTrackingDataPresets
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ListViewGroup listViewGroup2 = new ListViewGroup("Загальні", HorizontalAlignment.Left);
      ListViewGroup listViewGroup3 = new ListViewGroup("GPS", HorizontalAlignment.Left);
      ListViewGroup listViewGroup4 = new ListViewGroup("GSM", HorizontalAlignment.Left);
      ListViewGroup listViewGroup5 = new ListViewGroup("Цифрові входи", HorizontalAlignment.Left);
      ListViewGroup listViewGroup6 = new ListViewGroup("АЦП входи", HorizontalAlignment.Left);
      ListViewItem listViewItem2 = new ListViewItem("Час");
      ListViewItem listViewItem3 = new ListViewItem("Отримано");
      ListViewItem listViewItem5 = new ListViewItem("Проміжок");
      ListViewItem listViewItem6 = new ListViewItem("Координати");
      ListViewItem listViewItem7 = new ListViewItem("Швидкість");
      ListViewItem listViewItem8 = new ListViewItem("Цифрові входи");
      ListViewItem listViewItem9 = new ListViewItem("Супутників");
      ListViewItem listViewItem10 = new ListViewItem("HDOP");
      ListViewItem listViewItem11 = new ListViewItem("Азімут");
      ListViewItem listViewItem12 = new ListViewItem("Пробіг");
      ListViewItem listViewItem13 = new ListViewItem("Затримка");
      ListViewItem listViewItem14 = new ListViewItem("Флаги");
      ListViewItem listViewItem15 = new ListViewItem(new[] {
            "GSM",
            "Рівень прийому GSM-мережі"}, -1);
      ListViewItem listViewItem16 = new ListViewItem("Висота");
      ListViewItem listViewItem17 = new ListViewItem("Контроль стабільності");
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.btnPresetAdd = new System.Windows.Forms.ToolStripButton();
      this.btnPresetEdit = new System.Windows.Forms.ToolStripButton();
      this.btnPresetDelete = new System.Windows.Forms.ToolStripButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.lstColumns = new System.Windows.Forms.ListView();
      this.colName = new System.Windows.Forms.ColumnHeader();
      this.colDescription = new System.Windows.Forms.ColumnHeader();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.lstPresets = new System.Windows.Forms.ListView();
      this.colPreset = new System.Windows.Forms.ColumnHeader();
      this.panel1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnSave);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 412);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(692, 34);
      this.panel1.TabIndex = 6;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.btnCancel.Location = new System.Drawing.Point(531, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Відміна";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnSave
      // 
      this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.btnSave.Location = new System.Drawing.Point(612, 6);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "Зберегти";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // toolStrip1
      // 
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPresetAdd,
            this.btnPresetEdit,
            this.btnPresetDelete});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(692, 25);
      this.toolStrip1.TabIndex = 7;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // btnPresetAdd
      // 
      this.btnPresetAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPresetAdd.Image = global::GGExplorer.Client.Properties.Resources.mapmarkadd;
      this.btnPresetAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPresetAdd.Name = "btnPresetAdd";
      this.btnPresetAdd.Size = new System.Drawing.Size(23, 22);
      this.btnPresetAdd.Text = "Додати налаштування";
      this.btnPresetAdd.Click += new System.EventHandler(this.btnPresetAdd_Click);
      // 
      // btnPresetEdit
      // 
      this.btnPresetEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPresetEdit.Image = global::GGExplorer.Client.Properties.Resources.mapmarkedit;
      this.btnPresetEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPresetEdit.Name = "btnPresetEdit";
      this.btnPresetEdit.Size = new System.Drawing.Size(23, 22);
      this.btnPresetEdit.Text = "Перейменувати налаштування";
      this.btnPresetEdit.Click += new System.EventHandler(this.btnPresetEdit_Click);
      // 
      // btnPresetDelete
      // 
      this.btnPresetDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPresetDelete.Image = global::GGExplorer.Client.Properties.Resources.mapmarkdelete;
      this.btnPresetDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPresetDelete.Name = "btnPresetDelete";
      this.btnPresetDelete.Size = new System.Drawing.Size(23, 22);
      this.btnPresetDelete.Text = "Видалити налаштування";
      this.btnPresetDelete.Click += new System.EventHandler(this.btnPresetDelete_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.splitter1);
      this.panel2.Controls.Add(this.groupBox2);
      this.panel2.Controls.Add(this.groupBox1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 25);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(692, 387);
      this.panel2.TabIndex = 8;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(193, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 387);
      this.splitter1.TabIndex = 6;
      this.splitter1.TabStop = false;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.lstColumns);
      this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox2.Location = new System.Drawing.Point(193, 0);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
      this.groupBox2.Size = new System.Drawing.Size(499, 387);
      this.groupBox2.TabIndex = 5;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Колонки";
      // 
      // lstColumns
      // 
      this.lstColumns.AllowDrop = true;
      this.lstColumns.CheckBoxes = true;
      this.lstColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDescription});
      this.lstColumns.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lstColumns.FullRowSelect = true;
      listViewGroup2.Header = "Загальні";
      listViewGroup2.Name = "grpStat";
      listViewGroup3.Header = "GPS";
      listViewGroup3.Name = "grpGPS";
      listViewGroup4.Header = "GSM";
      listViewGroup4.Name = "grpGSM";
      listViewGroup5.Header = "Цифрові входи";
      listViewGroup5.Name = "grpDigital";
      listViewGroup6.Header = "АЦП входи";
      listViewGroup6.Name = "grpADC";
      this.lstColumns.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
      this.lstColumns.HideSelection = false;
      listViewItem2.Group = listViewGroup2;
      listViewItem2.StateImageIndex = 0;
      listViewItem2.Tag = "Time";
      listViewItem3.Group = listViewGroup2;
      listViewItem3.StateImageIndex = 0;
      listViewItem3.Tag = "Received";
      listViewItem5.Group = listViewGroup2;
      listViewItem5.StateImageIndex = 0;
      listViewItem5.Tag = "Interval";
      listViewItem6.Group = listViewGroup3;
      listViewItem6.StateImageIndex = 0;
      listViewItem6.Tag = "Coords";
      listViewItem7.Group = listViewGroup3;
      listViewItem7.StateImageIndex = 0;
      listViewItem7.Tag = "Speed";
      listViewItem8.Group = listViewGroup5;
      listViewItem8.StateImageIndex = 0;
      listViewItem8.Tag = "Digital";
      listViewItem9.Group = listViewGroup3;
      listViewItem9.StateImageIndex = 0;
      listViewItem9.Tag = "Sat";
      listViewItem10.Group = listViewGroup3;
      listViewItem10.StateImageIndex = 0;
      listViewItem10.Tag = "HDOP";
      listViewItem11.Group = listViewGroup3;
      listViewItem11.StateImageIndex = 0;
      listViewItem11.Tag = "Dir";
      listViewItem12.Group = listViewGroup2;
      listViewItem12.StateImageIndex = 0;
      listViewItem12.Tag = "Dist";
      listViewItem13.Group = listViewGroup2;
      listViewItem13.StateImageIndex = 0;
      listViewItem13.Tag = "Delay";
      listViewItem14.Group = listViewGroup2;
      listViewItem14.StateImageIndex = 0;
      listViewItem14.Tag = "Flags";
      listViewItem15.Group = listViewGroup4;
      listViewItem15.StateImageIndex = 0;
      listViewItem15.Tag = "GSM";
      listViewItem16.Group = listViewGroup3;
      listViewItem16.StateImageIndex = 0;
      listViewItem16.Tag = "Alt";
      listViewItem17.Group = listViewGroup2;
      listViewItem17.StateImageIndex = 0;
      listViewItem17.Tag = "StabilityEventType";
      this.lstColumns.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2,
            listViewItem3,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17});
      this.lstColumns.Location = new System.Drawing.Point(5, 18);
      this.lstColumns.Name = "lstColumns";
      this.lstColumns.Size = new System.Drawing.Size(489, 364);
      this.lstColumns.TabIndex = 0;
      this.lstColumns.UseCompatibleStateImageBehavior = false;
      this.lstColumns.View = System.Windows.Forms.View.Details;
      this.lstColumns.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstColumns_ItemChecked);
      // 
      // colName
      // 
      this.colName.Text = "Назва";
      this.colName.Width = 135;
      // 
      // colDescription
      // 
      this.colDescription.Text = "Опис";
      this.colDescription.Width = 211;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.lstPresets);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
      this.groupBox1.Size = new System.Drawing.Size(193, 387);
      this.groupBox1.TabIndex = 4;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Набори налаштувань";
      // 
      // lstPresets
      // 
      this.lstPresets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPreset});
      this.lstPresets.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lstPresets.FullRowSelect = true;
      this.lstPresets.HideSelection = false;
      this.lstPresets.LabelEdit = true;
      this.lstPresets.Location = new System.Drawing.Point(5, 18);
      this.lstPresets.Name = "lstPresets";
      this.lstPresets.Size = new System.Drawing.Size(183, 364);
      this.lstPresets.TabIndex = 0;
      this.lstPresets.UseCompatibleStateImageBehavior = false;
      this.lstPresets.View = System.Windows.Forms.View.Details;
      this.lstPresets.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstPresets_AfterLabelEdit);
      this.lstPresets.SelectedIndexChanged += new System.EventHandler(this.lstPresets_SelectedIndexChanged);
      this.lstPresets.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstPresets_BeforeLabelEdit);
      // 
      // colPreset
      // 
      this.colPreset.Text = "Налаштування";
      this.colPreset.Width = 174;
      // 
      // FTrackingDataPresets
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(692, 446);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.toolStrip1);
      this.KeyPreview = true;
      this.Name = "FTrackingDataPresets";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "GG-Explorer: Налаштування таблиці даних";
      this.panel1.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Panel panel1;
    private ToolStrip toolStrip1;
    private ToolStripButton btnPresetDelete;
    private ToolStripButton btnPresetAdd;
    private ToolStripButton btnPresetEdit;
    private Panel panel2;
    private ListView lstColumns;
    private ColumnHeader colName;
    private ColumnHeader colDescription;
    private GroupBox groupBox1;
    private ListView lstPresets;
    private ColumnHeader colPreset;
    private GroupBox groupBox2;
    private Splitter splitter1;
    private Button btnCancel;
    private Button btnSave;
  }
}
