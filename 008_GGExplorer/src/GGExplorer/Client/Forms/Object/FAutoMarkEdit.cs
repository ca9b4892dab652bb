using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Car make: name, web site and icon.
    /// </summary>
    internal partial class FAutoMarkEdit : FBase
    {
        private readonly Action<GGIcon> mSetIcon;

        public FAutoMarkEdit(GGAutoMark pMark)
            : this(pMark, pMark.Icon, icon => pMark.Icon = icon)
        {
        }

        /// <summary>
        /// A model is edited the same way; only the place its icon goes differs.
        /// </summary>
        protected FAutoMarkEdit(IGGLogicBase pRow, GGIcon pIcon, Action<GGIcon> pSetIcon)
        {
            InitializeComponent();
            mDataRow = pRow;
            mSetIcon = pSetIcon;
            BindObjectData(pRow);
            picIcon.Image = pIcon.Bitmap;
        }

        private void btnIcon_Click(object sender, EventArgs e)
        {
            GGIcon icon = GGIcon.FromFileDialog(null);
            if (icon == null) return;
            mSetIcon(icon);
            picIcon.Image = icon.Bitmap;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveObjectData(mDataRow);
                mDataRow.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            if (!Modal) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (!Modal) Close();
        }
    }
}
