/*
 * Builds the layout of a window and nothing else: a toolbar with its grip hidden, two group boxes
 * side by side with a splitter between them, a bottom group box with a six-column details list,
 * and a status strip. The left box pairs a list with a wheel-schema control set to D2xExG4xG4. No
 * data is loaded and no event handlers are attached.
 */
namespace GGExplorer.Client.Forms.Transport
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GGExplorer.DataLib;

    internal class FWearManager : FBase
    {
        private IContainer components;
        private ToolStrip barTools;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Splitter splitter1;
        private Splitter splitter2;
        private ListView listView1;
        private ListView listView2;
        private ListView listView3;
        private StatusStrip statusStrip1;
        private Splitter splitter3;
        private Splitter splitter4;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader7;
        private GGExplorer.Client.Controls.Panel.WWheelSchema wWheelSchema1;

        public FWearManager()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only releases the components container when it was created, then lets the base form
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.barTools = new ToolStrip();
            this.groupBox1 = new GroupBox();
            this.wWheelSchema1 = new GGExplorer.Client.Controls.Panel.WWheelSchema();
            this.splitter3 = new Splitter();
            this.listView1 = new ListView();
            this.groupBox2 = new GroupBox();
            this.splitter4 = new Splitter();
            this.listView2 = new ListView();
            this.groupBox3 = new GroupBox();
            this.listView3 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.splitter1 = new Splitter();
            this.splitter2 = new Splitter();
            this.statusStrip1 = new StatusStrip();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.barTools.GripStyle = ToolStripGripStyle.Hidden;
            this.barTools.Location = new System.Drawing.Point(0, 0);
            this.barTools.Name = "barTools";
            this.barTools.Size = new System.Drawing.Size(0x2b1, 0x19);
            this.barTools.TabIndex = 0;
            this.barTools.Text = "toolStrip1";
            this.groupBox1.Controls.Add(this.wWheelSchema1);
            this.groupBox1.Controls.Add(this.splitter3);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0x19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x157, 270);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Транспорт";
            this.wWheelSchema1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wWheelSchema1.Location = new System.Drawing.Point(170, 0x10);
            this.wWheelSchema1.Name = "wWheelSchema1";
            this.wWheelSchema1.Schema = EWheelSchema.D2xExG4xG4;
            this.wWheelSchema1.Size = new System.Drawing.Size(170, 0xfb);
            this.wWheelSchema1.TabIndex = 2;
            this.wWheelSchema1.Text = "wWheelSchema1";
            this.splitter3.Location = new System.Drawing.Point(0xa7, 0x10);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 0xfb);
            this.splitter3.TabIndex = 1;
            this.splitter3.TabStop = false;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.listView1.Location = new System.Drawing.Point(3, 0x10);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(0xa4, 0xfb);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.groupBox2.Controls.Add(this.splitter4);
            this.groupBox2.Controls.Add(this.listView2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0x15a, 0x19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x157, 270);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Транспорт";
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter4.Location = new System.Drawing.Point(0xad, 0x10);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 0xfb);
            this.splitter4.TabIndex = 2;
            this.splitter4.TabStop = false;
            this.listView2.Dock = System.Windows.Forms.DockStyle.Right;
            this.listView2.Location = new System.Drawing.Point(0xb0, 0x10);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(0xa4, 0xfb);
            this.listView2.TabIndex = 1;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.groupBox3.Controls.Add(this.listView3);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 0x12a);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(0x2b1, 0x85);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Склад";
            ColumnHeader[] headerArr1 = new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader7 };
            this.listView3.Columns.AddRange(headerArr1);
            this.listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView3.Location = new System.Drawing.Point(3, 0x10);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(0x2ab, 0x72);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Інвентарний №";
            this.columnHeader1.Width = 0x6d;
            this.columnHeader2.Text = "Пробіг";
            this.columnHeader2.Width = 0x43;
            this.columnHeader3.Text = "Клас ремонту";
            this.columnHeader3.Width = 0x60;
            this.columnHeader4.Text = "Встановлено";
            this.columnHeader4.Width = 0x51;
            this.columnHeader5.Text = "Діаметр";
            this.columnHeader5.Width = 0x62;
            this.columnHeader7.Text = "Протектор";
            this.columnHeader7.Width = 0x85;
            this.splitter1.Location = new System.Drawing.Point(0x157, 0x19);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 270);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 0x127);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(0x2b1, 3);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0x1af);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(0x2b1, 0x16);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x2b1, 0x1c5);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.splitter1);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.splitter2);
            base.Controls.Add(this.barTools);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.statusStrip1);
            base.KeyPreview = true;
            base.Name = "FWearManager";
            this.Text = "GG-Explorer: Менеджер шин";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
