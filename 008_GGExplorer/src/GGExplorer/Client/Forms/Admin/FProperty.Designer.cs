namespace GGExplorer.Client.Forms.Admin
{
    partial class FProperty
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbEntity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPropertyType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVariants = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numMinimum = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numMaximum = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numOrder = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Назва:";
            // 
            // txtPropertyName
            // 
            this.txtPropertyName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPropertyName.Location = new System.Drawing.Point(138, 12);
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.Size = new System.Drawing.Size(300, 20);
            this.txtPropertyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Сутність:";
            // 
            // cmbEntity
            // 
            this.cmbEntity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbEntity.Location = new System.Drawing.Point(138, 38);
            this.cmbEntity.Name = "cmbEntity";
            this.cmbEntity.Size = new System.Drawing.Size(300, 21);
            this.cmbEntity.TabIndex = 3;
            this.cmbEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Text = "Тип:";
            // 
            // cmbPropertyType
            // 
            this.cmbPropertyType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbPropertyType.Location = new System.Drawing.Point(138, 65);
            this.cmbPropertyType.Name = "cmbPropertyType";
            this.cmbPropertyType.Size = new System.Drawing.Size(300, 21);
            this.cmbPropertyType.TabIndex = 5;
            this.cmbPropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 95);
            this.label4.Name = "label4";
            this.label4.Text = "Група:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtGroupName.Location = new System.Drawing.Point(138, 92);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(300, 20);
            this.txtGroupName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 121);
            this.label5.Name = "label5";
            this.label5.Text = "Варіанти:";
            // 
            // txtVariants
            // 
            this.txtVariants.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVariants.Location = new System.Drawing.Point(138, 118);
            this.txtVariants.Name = "txtVariants";
            this.txtVariants.Size = new System.Drawing.Size(300, 60);
            this.txtVariants.TabIndex = 9;
            this.txtVariants.Multiline = true;
            this.txtVariants.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 187);
            this.label6.Name = "label6";
            this.label6.Text = "Мінімум:";
            // 
            // numMinimum
            // 
            this.numMinimum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numMinimum.Location = new System.Drawing.Point(138, 184);
            this.numMinimum.Name = "numMinimum";
            this.numMinimum.Size = new System.Drawing.Size(300, 20);
            this.numMinimum.TabIndex = 11;
            this.numMinimum.DecimalPlaces = 2;
            this.numMinimum.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numMinimum.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 213);
            this.label7.Name = "label7";
            this.label7.Text = "Максимум:";
            // 
            // numMaximum
            // 
            this.numMaximum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numMaximum.Location = new System.Drawing.Point(138, 210);
            this.numMaximum.Name = "numMaximum";
            this.numMaximum.Size = new System.Drawing.Size(300, 20);
            this.numMaximum.TabIndex = 13;
            this.numMaximum.DecimalPlaces = 2;
            this.numMaximum.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numMaximum.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 239);
            this.label8.Name = "label8";
            this.label8.Text = "Порядок:";
            // 
            // numOrder
            // 
            this.numOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.numOrder.Location = new System.Drawing.Point(138, 236);
            this.numOrder.Name = "numOrder";
            this.numOrder.Size = new System.Drawing.Size(300, 20);
            this.numOrder.TabIndex = 15;
            this.numOrder.DecimalPlaces = 0;
            this.numOrder.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numOrder.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(363, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(282, 268);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FProperty
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 303);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.numOrder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numMaximum);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numMinimum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtVariants);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPropertyType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbEntity);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPropertyName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(466, 342);
            this.Name = "FProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GG-Explorer: Властивість TR";
            ((System.ComponentModel.ISupportInitialize)(this.numMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbEntity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPropertyType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVariants;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numMinimum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numMaximum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numOrder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
