/*
 * Shows an editing dialog for the extra properties attached to one entity, then writes the edited
 * values back. BuildUI asks GGTrProperty for the entity's properties grouped by name and gives
 * each group its own tab, made by GetTable, holding a two-column table. Each property gets a label
 * in column 0 and, in column 1, an editor chosen by its type, filled from GGTrData and tagged with
 * its GGTrProperty. btnSave_Click finds the editors again by that tag and column: it first checks
 * every string length and number range, and only if all pass does it save each value and close the
 * form.
 */
namespace GGExplorer.Client.Forms.TR
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Tools;
    using GGExplorer.DataLib;
    using gartenix.Core;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Entity property editor dialog; each editor's Tag holds its GGTrProperty, and the save
    /// handler relies on that tag being set.
    /// </summary>
    internal class FTrEntityProps : FBase
    {
        private IContainer components;
        private TabControl tabMain;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Source of TableID, which selects the property groups, and of ID, the record whose values
        /// are read and written.
        /// </summary>
        private GGExplorer.Client.BusinessLogic.IGGLogicBase mEntity;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// InitializeComponent has to run first, because BuildUI uses tabMain, which it creates.
        /// </summary>
        public FTrEntityProps(GGExplorer.Client.BusinessLogic.IGGLogicBase pEntity)
        {
            this.InitializeComponent();
            this.mEntity = pEntity;
            this.BuildUI();
        }

        private void BuildUI()
        {
            // Removes the designer's placeholder tab, so every remaining page comes from GetTable
            // and holds its TableLayoutPanel at Controls[0].
            this.tabMain.TabPages.Clear();
            CDictionary<string, List<GGExplorer.Client.BusinessLogic.GGTrProperty>> dictionary = GGExplorer.Client.BusinessLogic.GGTrProperty.GetByEntity(this.mEntity.TableID);
            foreach (string str in dictionary.Keys)
            {
                TableLayoutPanel table = this.GetTable(str);
                foreach (GGExplorer.Client.BusinessLogic.GGTrProperty link in dictionary[str])
                {
                    // The old RowCount is the index of the new row: a fresh table starts at 0, so
                    // its first property goes in row 0.
                    int row = table.RowCount;
                    table.RowCount++;
                    table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    Label control = new Label();
                    control.Text = link.PropertyName;
                    // Column 0 only grows, to the widest label plus 10 pixels. A 90-pixel label
                    // widens a 60-pixel column to 100, and a later 40-pixel label leaves it
                    // unchanged.
                    int labelWidth = TextRenderer.MeasureText(control.Text, control.Font).Width + 10;
                    if (table.ColumnStyles[0].Width < labelWidth)
                    {
                        table.ColumnStyles[0].Width = labelWidth;
                    }
                    control.TextAlign = ContentAlignment.MiddleLeft;
                    control.Dock = DockStyle.Fill;
                    table.Controls.Add(control, 0, row);
                    Control c = null;
                    GGExplorer.Client.BusinessLogic.GGTrData value = GGExplorer.Client.BusinessLogic.GGTrData.GetValue(this.mEntity.ID, link);
                    switch (link.PropertyType)
                    {
                        case ETrPropertyType.String:
                        case ETrPropertyType.MultilineString:
                        {
                            TextBox textBox = new TextBox();
                            // MaxLength enforces the upper bound while typing; the lower bound is
                            // only checked on save.
                            textBox.MaxLength = (int) link.Maximum;
                            if (link.PropertyType == ETrPropertyType.MultilineString)
                            {
                                textBox.Multiline = true;
                                textBox.Height = 120;
                            }
                            textBox.Text = (value == null) ? "" : value.ValueString;
                            c = textBox;
                            break;
                        }
                        case ETrPropertyType.Number:
                            // The object initializer assigns in the order written, so the range is
                            // set before Value. With no stored value the editor starts at 0.
                            c = new NumericUpDown { 
                                Minimum = (decimal) link.Minimum,
                                Maximum = (decimal) link.Maximum,
                                Value = (value == null) ? ((decimal) 0) : new decimal(value.ValueNumber)
                            };
                            break;

                        case ETrPropertyType.SingleVariant:
                        {
                            ComboBox box = new ComboBox();
                            box.DropDownStyle = ComboBoxStyle.DropDownList;
                            foreach (string variant in link.VariantsList)
                            {
                                box.Items.Add(variant);
                            }
                            if (value == null)
                            {
                                // With no stored value the first variant is preselected, so saving
                                // always has a SelectedItem to write.
                                box.SelectedIndex = 0;
                            }
                            else
                            {
                                box.SelectedItem = value.ValueString;
                            }
                            c = box;
                            break;
                        }
                        case ETrPropertyType.MultiVariant:
                        {
                            // Starts at 10 pixels and grows by one checkbox height for each
                            // variant, so every option fits.
                            Panel panel = new Panel();
                            panel.Height = 10;
                            foreach (string variant in link.VariantsList)
                            {
                                CheckBox checkBox = new CheckBox();
                                checkBox.Text = variant;
                                panel.Controls.Add(checkBox);
                                panel.Height += checkBox.Height;
                                checkBox.Dock = DockStyle.Top;
                                // Stored selections end each variant with a newline, for example
                                // "A\nB\n". Prefixing "\n" turns that into "\nA\nB\n", so a search
                                // for "\nB\n" matches whole variants only and never a variant that
                                // merely contains another.
                                checkBox.Checked = (value != null) && ("\n" + value.ValueString).Contains("\n" + variant + "\n");
                            }
                            c = panel;
                            break;
                        }
                        case ETrPropertyType.Boolean:
                            c = new CheckBox { Checked = (value != null) ? value.ValueBool : false };
                            break;
                    }
                    // A property type not handled above gets a label but no editor. With no tagged
                    // control in its row, the save handler skips it.
                    if (c != null)
                    {
                        c.Tag = link;
                        table.Controls.Add(c, 1, row);
                        c.Dock = DockStyle.Fill;
                    }
                }
                // Adds one empty row after the group's last property. GetControlFromPosition
                // returns null for it, so the save loops skip it.
                table.RowCount++;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // First pass: it only validates, so nothing is saved unless every string and number
            // field is in range.
            foreach (TabPage page in this.tabMain.TabPages)
            {
                TableLayoutPanel panel = (TableLayoutPanel) page.Controls[0];
                for (int i = 0; i < panel.RowCount; i++)
                {
                    // Only column 1 holds editors. Labels in column 0 carry no Tag, and the Tag
                    // check also skips empty rows.
                    Control controlFromPosition = panel.GetControlFromPosition(1, i);
                    if ((controlFromPosition != null) && (controlFromPosition.Tag != null))
                    {
                        GGExplorer.Client.BusinessLogic.GGTrProperty tag = (GGExplorer.Client.BusinessLogic.GGTrProperty) controlFromPosition.Tag;
                        switch (tag.PropertyType)
                        {
                            case ETrPropertyType.String:
                            case ETrPropertyType.MultilineString:
                            {
                                TextBox box = (TextBox) controlFromPosition;
                                // Length must lie within [Minimum, Maximum]. With bounds 2 and 50,
                                // "A" fails and "AB" passes.
                                if ((box.Text.Length >= tag.Minimum) && (box.Text.Length <= tag.Maximum))
                                {
                                    // Jumps to the next row, skipping the error below; the first
                                    // failure shows an error and leaves the form open.
                                    continue;
                                }
                                GGMessageBox.Error(string.Format("Поле '{0}' повинно бути від {1} до {2} знаків", tag.PropertyName, tag.Minimum, tag.Maximum));
                                return;
                            }
                            case ETrPropertyType.Number:
                            {
                                double number = (double) ((NumericUpDown) controlFromPosition).Value;
                                if ((number >= tag.Minimum) && (number <= tag.Maximum))
                                {
                                    continue;
                                }
                                GGMessageBox.Error(string.Format("Поле '{0}' має бути більше {1} и менше {2}", tag.PropertyName, tag.Minimum, tag.Maximum));
                                return;
                            }
                        }
                    }
                }
            }
            // Second pass: it saves each editor's value with the overload that matches its control
            // type.
            foreach (TabPage page2 in this.tabMain.TabPages)
            {
                TableLayoutPanel panel2 = (TableLayoutPanel) page2.Controls[0];
                for (int j = 0; j < panel2.RowCount; j++)
                {
                    Control control = panel2.GetControlFromPosition(1, j);
                    if ((control != null) && (control.Tag != null))
                    {
                        GGExplorer.Client.BusinessLogic.GGTrProperty pValue = (GGExplorer.Client.BusinessLogic.GGTrProperty) control.Tag;
                        try
                        {
                            switch (pValue.PropertyType)
                            {
                                case ETrPropertyType.String:
                                case ETrPropertyType.MultilineString:
                                    GGExplorer.Client.BusinessLogic.GGTrData.SetValue(this.mEntity.ID, pValue, ((TextBox) control).Text);
                                    break;

                                case ETrPropertyType.Number:
                                    GGExplorer.Client.BusinessLogic.GGTrData.SetValue(this.mEntity.ID, pValue, ((NumericUpDown) control).Value);
                                    break;

                                case ETrPropertyType.SingleVariant:
                                    // SelectedItem always holds one of the variants, because
                                    // BuildUI preselects index 0 when nothing is stored and the
                                    // list allows no free text.
                                    GGExplorer.Client.BusinessLogic.GGTrData.SetValue(this.mEntity.ID, pValue, ((ComboBox) control).SelectedItem.ToString());
                                    break;

                                case ETrPropertyType.MultiVariant:
                                {
                                    // Builds the same newline-terminated format that BuildUI
                                    // parses. Two checked boxes, "A" and "B", give "A\nB\n", and
                                    // none checked gives an empty string.
                                    string str = "";
                                    foreach (CheckBox box in control.Controls)
                                    {
                                        if (box.Checked)
                                        {
                                            str = str + box.Text + "\n";
                                        }
                                    }
                                    GGExplorer.Client.BusinessLogic.GGTrData.SetValue(this.mEntity.ID, pValue, str);
                                    break;
                                }
                                case ETrPropertyType.Boolean:
                                    GGExplorer.Client.BusinessLogic.GGTrData.SetValue(this.mEntity.ID, pValue, ((CheckBox) control).Checked);
                                    break;
                            }
                        }
                        catch (Exception exception)
                        {
                            // The first failing save is logged and shown, and the form stays open.
                            // Values saved earlier in this pass are not undone here.
                            CLog.Instance.AppendError(exception);
                            GGMessageBox.Error(exception.Message);
                            return;
                        }
                    }
                }
            }
            // Reached only when validation and every save succeeded.
            base.Close();
        }

        /// <summary>
        /// Standard designer disposal; it only releases what the components container holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Finds or creates the tab for a group. The name is both the key used for lookup and the
        /// caption, so each group appears once however many properties it has.
        /// </summary>
        private TableLayoutPanel GetTable(string pName)
        {
            TabPage page = this.tabMain.TabPages[pName];
            if (page == null)
            {
                this.tabMain.TabPages.Add(pName, pName);
                // The page just added is the last in the collection, which is how the new page is
                // found.
                page = this.tabMain.TabPages[this.tabMain.TabPages.Count - 1];
                TableLayoutPanel control = new TableLayoutPanel();
                page.Controls.Add(control);
                control.ColumnCount = 2;
                // An Absolute column with no width starts at zero width; BuildUI widens it to fit
                // the labels.
                control.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute));
                control.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                // Starts at zero rows so BuildUI can add one row per property.
                control.RowCount = 0;
                control.Dock = DockStyle.Fill;
                return control;
            }
            // Relies on pages made here always holding their table as the first control.
            return (TableLayoutPanel) page.Controls[0];
        }

        /// <summary>
        /// Designer layout: the tab control fills the form above the Save and Cancel buttons.
        /// Cancel's DialogResult closes the form when it is shown as a dialog, while Save closes it
        /// through btnSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new TabControl();
            this.tabPage1 = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            base.SuspendLayout();
            this.tabMain.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Location = new Point(12, 12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(0x261, 426);
            this.tabMain.TabIndex = 0;
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new Size(0x259, 400);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Size = new Size(0x253, 0x18a);
            this.tableLayoutPanel1.TabIndex = 0;
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Location = new Point(0x13f, 0x1bc);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x4b, 0x17);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xee, 0x1bc);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x271, 0x1df);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.tabMain);
            base.KeyPreview = true;
            base.Name = "FTrEntityProps";
            base.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "GG-Explorer: Властивості TR";
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
