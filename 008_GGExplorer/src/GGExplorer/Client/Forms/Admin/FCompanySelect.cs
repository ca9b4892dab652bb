using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Asks for one of the companies the user sees.
    /// </summary>
    internal partial class FCompanySelect : FBase
    {
        public FCompanySelect()
        {
            InitializeComponent();
            ComboItem<GGCompany>.FillCombo(cmbCompany, GGCompany.GetAll(), "DisplayName", null, null, GGCompany.Selected);
        }

        public GGCompany SelectedCompany
        {
            get { return ComboItem<GGCompany>.GetSelected(cmbCompany); }
        }
    }
}
