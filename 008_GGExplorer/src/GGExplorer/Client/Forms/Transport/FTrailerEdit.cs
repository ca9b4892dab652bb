/*
 * Fills the controls from a trailer. This includes a wheel-schema list and a list of all vehicles
 * from GGTransport.GetAll(). On save, it writes the text, tonnage and both selections back and
 * saves the trailer. A failed save shows the error and keeps the dialog open; a successful save
 * closes it with OK.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Edits a trailer and the vehicle it is attached to ("Ні" leaves it free).
    /// </summary>
    internal partial class FTrailerEdit : FBase
    {
        private GGTrailer mTrailer;

        public FTrailerEdit(GGTrailer pTrailer)
        {
            InitializeComponent();
            mTrailer = pTrailer;
            mDataRow = pTrailer;
            txtStateNumber.Text = pTrailer.StateNumber;
            numTonnage.Value = (decimal)pTrailer.Tonnage;
            ComboItem<EWheelSchema>.FillComboEnum(cmbWheelSchema, null, null, pTrailer.WheelSchema);
            ComboItem<GGTransport>.FillCombo(cmbTransport, GGTransport.GetAll(), "DisplayName", "Ні", null, pTrailer.Transport);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                mTrailer.StateNumber = txtStateNumber.Text;
                // Tonnage is stored as a double but edited as a two-decimal value, so it is
                // converted on load and again here.
                mTrailer.Tonnage = (double)numTonnage.Value;
                mTrailer.WheelSchema = ComboItem<EWheelSchema>.GetSelected(cmbWheelSchema);
                mTrailer.Transport = ComboItem<GGTransport>.GetSelected(cmbTransport);
                mTrailer.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                // Returning skips the OK result. Fields assigned before the failure stay changed
                // on the trailer object.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
