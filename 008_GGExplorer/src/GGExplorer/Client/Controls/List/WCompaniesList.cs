/*
 * Shows every company in a details list view. The rows can be narrowed by a text filter, and the
 * user can add, edit and delete companies and set a company's status. DataBind rebuilds the whole
 * list from GGCompany.GetAll(). It runs at construction outside designer mode, when the filter
 * changes, when a DataTableChanged command arrives for the company table, and after a status
 * change. Each row's Tag holds its GGCompany, and GetSelectedCompany reads it back for the edit,
 * delete and status handlers. Buttons and menu items are enabled or shown according to
 * GGUser.Current permissions, which are checked again on selection change and whenever the context
 * menu opens.
 */
using System;
using System.Windows.Forms;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Admin;
using System.ComponentModel;

namespace GGExplorer.Client.Controls.List {
    /// <summary>
    /// Компоненты для выбора компании
    /// </summary>
    internal partial class WCompaniesList : GGUserControl {
        /// <summary>
        /// Returns null when nothing is selected. If several rows are selected, only the first one
        /// is returned.
        /// </summary>
        public GGCompany SelectedCompany
        {
            get
            {
                return GetSelectedCompany();
            }
        }

        /// <summary>
        /// Создает экземпляр класса
        /// </summary>
        public WCompaniesList() {
            InitializeComponent();

            // In designer mode DataBind is skipped, so no user permissions or company data are
            // read there.
            if (FMain.IsDesignerMode)
                return;
            DataBind();
        }

        public override ECmd AcceptedCommands
        {
            get
            {
                // Only this command type is accepted; Command also filters by table.
                return ECmd.DataTableChanged;
            }
        }

        public override void Command(Cmd pCmd)
        {
            base.Command(pCmd);
            // The base handler runs first. Changes to tables other than TCompany do not rebuild
            // the list.
            if (pCmd.Command == ECmd.DataTableChanged && pCmd.TableID == ETableID.TCompany)
                DataBind();
        }

        /// <summary>
        /// Обработка ввода в поле фильтрации
        /// </summary>
        private void pnlFilter_FilterChanged(object sender, EventArgs e) {
            DataBind();
        }

        /// <summary>
        /// Обработка щелчка по кнопке Add
        /// </summary>
        private void btnCompanyAdd_Click(object sender, EventArgs e) {
            // Opens the editor on a new, empty GGCompany. The dialog result is not checked, and
            // the list is not rebound here.
            FCompanyEdit GUI = new FCompanyEdit(new GGCompany());
            GUI.Text = "Додати компанію";
            GUI.ShowDialog();
        }

        /// <summary>
        /// Обработка щелчка по кнопке Edit
        /// </summary>
        private void btnCompanyEdit_Click(object sender, EventArgs e) {
            GGCompany LCompany = GetSelectedCompany();

            if (LCompany == null)
                return;
            // && binds tighter than ||. Editing is allowed with CompanyListEdit, or with
            // CompanyOwnEdit when the company's IsSelected is true. The same rule is used in the
            // context menu and in the selection handler.
            if (GGUser.Current.Can(EGroupPermission.CompanyListEdit) || LCompany.IsSelected && GGUser.Current.Can(EGroupPermission.CompanyOwnEdit)) {
                FCompanyEdit GUI = new FCompanyEdit(LCompany);
                GUI.ShowDialog();
            }
        }

        /// <summary>
        /// Обработка щелчка по кнопке Delete
        /// </summary>
        private void btnCompanyDelete_Click(object sender, EventArgs e) {
            GGCompany LCompany = GetSelectedCompany();

            if (LCompany != null) {
                LCompany.Delete();
            }
        }

        /// <summary>
        /// Возвращает выделенную компанию
        /// </summary>
        private GGCompany GetSelectedCompany() {
            if (lstCompanies.SelectedItems.Count == 0) {
                return null;
            }

            else {
                // DataBind stores the GGCompany in the Tag of every row it adds, so this cast
                // reads it back.
                return (GGCompany)lstCompanies.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Заполняет данные списка компаний
        /// </summary>
        private void DataBind() {
            btnCompanyAdd.Enabled = GGUser.Current.Can(EGroupPermission.CompanyListEdit);
            // At bind time the delete button follows CompanyOwnEdit. After a selection change it
            // follows CompanyListEdit and whether a row is selected.
            btnCompanyDelete.Enabled = GGUser.Current.Can(EGroupPermission.CompanyOwnEdit);
            lstCompanies.Items.Clear();

            // The filter is lowercased and trimmed once. An empty result shows every company.
            string lFilter = pnlFilter.Text.ToLower().Trim();

            foreach (GGCompany LCompany in GGCompany.GetAll()) {
                ListViewItem item = new ListViewItem();
                // Normal and any unlisted status keep the default color. Disabled and Archive are
                // both shown in red.
                switch (LCompany.Status) {
                    case ECompanyStatus.Debtor:
                        item.ForeColor = System.Drawing.Color.Orange;
                        break;
                    case ECompanyStatus.Disabled:
                        item.ForeColor = System.Drawing.Color.Red;
                        break;
                    case ECompanyStatus.Limited:
                        item.ForeColor = System.Drawing.Color.OrangeRed;
                        break;
                    case ECompanyStatus.Archive:
                        item.ForeColor = System.Drawing.Color.Red;
                        break;
                    default:
                        break;
                }
                item.Text = LCompany.Name;
                item.ImageIndex = 0;
                item.SubItems.Add(LCompany.City);
                item.SubItems.Add(LCompany.Address);
                item.SubItems.Add(LCompany.Phones);
                item.SubItems.Add(LCompany.Email);
                item.SubItems.Add(LCompany.URL);

                // SubItems[0] holds the row text, so the name is searched along with city,
                // address, phones, email and URL. For example, the filter "kyiv" keeps a company
                // whose City is "Kyiv" and skips one where no column contains it.
                if (lFilter.Length > 0) {
                    Boolean skip = true;

                    for (int i = 0; i < item.SubItems.Count; i++) {
                        if (item.SubItems[i].Text.ToLower().Contains(lFilter)) {
                            skip = false;
                            break;
                        }
                    }

                    if (skip)
                        continue;
                }
                // The Tag is set only on rows that pass the filter.
                item.Tag = LCompany;
                lstCompanies.Items.Add(item);
            }
        }

        private void mnuCompaniesOperation_Opening(object sender, CancelEventArgs e) {
            GGCompany LCompany = GetSelectedCompany();
            bool LExists = LCompany != null;

            mnuCompanyEdit.Enabled = LExists && (GGUser.Current.Can(EGroupPermission.CompanyListEdit) || LCompany.IsSelected && GGUser.Current.Can(EGroupPermission.CompanyOwnEdit));
            // Delete needs both a selection and CompanyListEdit. Add needs only CompanyListEdit.
            mnuCompanyDelete.Enabled = LExists && GGUser.Current.Can(EGroupPermission.CompanyListEdit);
            mnuCompanyAdd.Enabled = GGUser.Current.Can(EGroupPermission.CompanyListEdit);

            // The status submenu is shown only when a company is selected and the user has
            // CompanyStatusChange.
            mnuCompanyStatus.Visible = LExists && GGUser.Current.Can(EGroupPermission.CompanyStatusChange);
            if (LCompany == null) {
                return;
            }
            // Marks the current status in the submenu. Disabled maps to the Blocked item.
            switch (LCompany.Status) {
                case ECompanyStatus.Normal:
                    CheckStatus(mnuStatusNormal);
                    break;
                case ECompanyStatus.Debtor:
                    CheckStatus(mnuStatusDebtor);
                    break;
                case ECompanyStatus.Limited:
                    CheckStatus(mnuStatusLimited);
                    break;
                case ECompanyStatus.Disabled:
                    CheckStatus(mnuStatusBlocked);
                    break;
                case ECompanyStatus.Archive:
                    CheckStatus(mnuStatusArchive);
                    break;
                default:
                    break;
            }
        }

        private void lstCompanies_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            GGCompany LCompany = GetSelectedCompany();
            if (LCompany == null) {
                btnCompanyDelete.Enabled = false;
                btnCompanyEdit.Enabled = false;
                return;
            }
            btnCompanyDelete.Enabled = GGUser.Current.Can(EGroupPermission.CompanyListEdit);
            btnCompanyEdit.Enabled = GGUser.Current.Can(EGroupPermission.CompanyListEdit) || LCompany.IsSelected && GGUser.Current.Can(EGroupPermission.CompanyOwnEdit);
        }

        private void CheckStatus(ToolStripMenuItem pItm) {
            // Each drop-down entry is cast to ToolStripMenuItem by the foreach, so every entry of
            // the status submenu must be a menu item. All entries except the chosen one are
            // unchecked.
            foreach (ToolStripMenuItem itm in mnuCompanyStatus.DropDownItems)
                if (!ReferenceEquals(pItm, itm))
                    itm.Checked = false;
            pItm.Checked = true;
        }

        private void StatusClick(ToolStripMenuItem pItm, ECompanyStatus pStatus) {
            GGCompany LCompany = GetSelectedCompany();
            if (LCompany == null) {
                return;
            }
            // Order: mark the item, store the new status, save, then rebind so the row's color
            // matches. Rebinding clears and refills the list.
            CheckStatus(pItm);
            LCompany.Status = pStatus;
            LCompany.Save();
            DataBind();
        }

        private void mnuStatusNormal_Click(object sender, EventArgs e) {
            StatusClick((ToolStripMenuItem)sender, ECompanyStatus.Normal);
        }

        private void mnuStatusDebtor_Click(object sender, EventArgs e) {
            StatusClick((ToolStripMenuItem)sender, ECompanyStatus.Debtor);
        }

        private void mnuStatusLimited_Click(object sender, EventArgs e) {
            StatusClick((ToolStripMenuItem)sender, ECompanyStatus.Limited);
        }

        private void mnuStatusBlocked_Click(object sender, EventArgs e)
        {
            // The Blocked menu item sets ECompanyStatus.Disabled.
            StatusClick((ToolStripMenuItem)sender, ECompanyStatus.Disabled);
        }

        private void mnuStatusArchive_Click(object sender, EventArgs e) {
            StatusClick((ToolStripMenuItem)sender, ECompanyStatus.Archive);
        }
    }
}
