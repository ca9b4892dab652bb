/*
 * Edits a fuel provider record. The constructor copies the bound fields, colour and icon into the
 * controls, and Save writes them back and persists the provider. The colour stays only on the
 * colour button until save, while a chosen icon is given to the provider straight away.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Fuel provider: its office details, colour and icon.
    /// </summary>
    internal partial class FGasProviderEdit : FBase
    {
        private readonly GGGasProvider mProvider;

        public FGasProviderEdit(GGGasProvider pProvider)
        {
            InitializeComponent();
            mProvider = pProvider;
            mDataRow = pProvider;
            BindObjectData(pProvider);
            btnColor.BackColor = pProvider.Color;
            picIcon.Image = pProvider.Icon.Bitmap;
        }

        private void btnIcon_Click(object sender, EventArgs e)
        {
            // A null result ends the handler with nothing changed.
            GGIcon icon = GGIcon.FromFileDialog(null);
            if (icon == null) return;
            mProvider.Icon = icon;
            picIcon.Image = icon.Bitmap;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The bound fields and colour are written before Save. Any exception from these
                // steps is shown, and the form stays open.
                SaveObjectData(mProvider);
                mProvider.Color = btnColor.BackColor;
                mProvider.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            // A modal form closes by itself once DialogResult is set, but a modeless one must be
            // closed here.
            if (!Modal) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (!Modal) Close();
        }
    }
}
