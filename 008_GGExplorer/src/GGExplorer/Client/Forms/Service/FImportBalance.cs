/*
 * Loads a spreadsheet, matches its rows to one agent's companies by INN, and proposes a new
 * balance and status for each company; the user then picks which proposals to save. Start converts
 * the file to a table with LoadXls and builds a second DataTable of proposals, which is bound to
 * grdImport and shown without blocking. The filter box, the select menu items and Import all work
 * on that bound table. Import saves the checked rows, balance only or balance with status, with
 * GGSync.SuppressSync set for the whole loop. mXlsPath keeps the file path so that editing a
 * company can rebuild the proposals from the same file.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GGExplorer.DataLib;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;
using gartenix.Data;
using gartenix.Calc;

namespace GGExplorer.Client.Forms.Service
{
    partial class FImportBalance : FBase
    {
        string mXlsPath;

        public FImportBalance()
        {
            InitializeComponent();

            // Only the designer columns are shown, so the table's NewStatusVal column, which has
            // no grid column, stays hidden.
            grdImport.AutoGenerateColumns = false;
        }

        public void Start(string pXlsPath)
        {
            mXlsPath = pXlsPath;

            DataTable dtXls = LoadXls(pXlsPath);

            // Column names match the DataPropertyName values of the grid columns. NewStatusVal
            // keeps the new status as an int so Import can read it back without parsing the
            // description text.
            DataTable dt = new DataTable();
            dt.Columns.Add("Import", typeof(bool));
            dt.Columns.Add("CompanyID", typeof(long));
            dt.Columns.Add("CompanyName", typeof(string));
            dt.Columns.Add("INN", typeof(string));
            dt.Columns.Add("Balance", typeof(decimal));
            dt.Columns.Add("CreditLimit", typeof(decimal));
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("Debit", typeof(decimal));
            dt.Columns.Add("Credit", typeof(decimal));
            dt.Columns.Add("NewBalance", typeof(decimal));
            dt.Columns.Add("NewStatus", typeof(string));
            dt.Columns.Add("Summary", typeof(string));
            dt.Columns.Add("OnlinePayment", typeof(string));
            dt.Columns.Add("NewStatusVal", typeof(int));

            DateTime now = DateTime.Now;

            // The agent name is the first cell of the first converted row. It must equal a service
            // group's Name exactly.
            string agentName = dtXls.Rows[0][0] as string;

            GGServiceGroup agent = null;
            foreach (GGServiceGroup ag in GGServiceGroup.GetAll())
                if (ag.Name == agentName)
                {
                    agent = ag;
                    break;
                }
            // If no group matches, an error is shown and the form is never shown.
            if (agent == null)
            {
                GGMessageBox.Error("Агент '" + agentName + "' не знайдений");
                return;
            }
            Text = "GG-Explorer: Імпорт балансу " + agentName;

            // Pads each non-empty INN in column "A" with leading zeros to at least 8 characters,
            // e.g. "1234567" becomes "01234567", so it can match company INNs by plain equality.
            for (int i = 0; i < dtXls.Rows.Count; i++)
            {
                DataRow row = dtXls.Rows[i];

                string inn = row["A"] as string;
                if (!String.IsNullOrEmpty(inn))
                {
                    while (inn.Length < 8)
                        inn = "0" + inn;
                    row["A"] = inn;
                }
            }
            dtXls.AcceptChanges();

            // по существующим компаниям
            foreach (GGCompany company in GGCompany.GetAll())
            {
                // Demo companies and companies of other agents get no proposal.
                if (company.Status == ECompanyStatus.Demo ||
                    company.Agent != agent)
                    continue;

                    // diffBalance stays null only for a company without an INN; such a row can
                    // show a status change but never gets a NewBalance to import.
                    decimal? diffBalance = null, oldDebit = null, oldCredit = null;
                    DataRow rowRel = null;
                    if (!String.IsNullOrEmpty(company.INN))
                    {
                        // Only the first sheet row with this INN is used. If there is no row, the
                        // proposed balance is simply the current balance.
                        DataRow[] rows = dtXls.Select("A='" + EscapeFilterValue(company.INN) + "'");
                        if (rows.Length > 0)
                        {
                            rowRel = rows[0];
                            // Converted columns 6 and 7 are read as debit and credit; a blank cell
                            // leaves the value null.
                            if (!String.IsNullOrEmpty(rowRel[6].ToString()))
                                oldDebit = gartenix.Core.CConvert.GetDecimal(rowRel[6], 0M);
                            if (!String.IsNullOrEmpty(rowRel[7].ToString()))
                                oldCredit = gartenix.Core.CConvert.GetDecimal(rowRel[7], 0M);

                            // The new balance is the positive credit minus the positive debit,
                            // e.g. credit 500 and debit 200 give 300. A matched row with both
                            // cells blank gives 0.
                            diffBalance = 0M;
                            if (oldCredit != null || oldDebit != null)
                            {
                                if (oldCredit != null && oldCredit > 0)
                                    diffBalance += oldCredit;
                                if (oldDebit != null && oldDebit > 0)
                                    diffBalance -= oldDebit;
                            }
                        }
                        else
                            diffBalance = company.Balance;
                    }

                    // Archived and disabled companies are listed only when the sheet has a row for
                    // them.
                    if ((company.Status != ECompanyStatus.Archive && company.Status != ECompanyStatus.Disabled) ||
                        rowRel != null)
                    {
                        // если есть привязка по ИНН
                        // или действующая компания
                        ECompanyStatus newStatus = ECompanyStatus.Normal;

                        // The status rules below use the proposed balance, or the current one when
                        // there is none.
                        decimal balance = diffBalance ?? company.Balance;
                        decimal fee = (decimal)company.Billing.GetBillingForMonth(now).CountedFee;

                        // Кредитний ліміт = -(нарах. платеж мин. месяца)
                        decimal creditLimit = company.CreditLimit < 0 ?
                            company.CreditLimit : -(decimal)company.Billing.GetBillingForMonth(now.AddMonths(-1)).CountedFee - 0.1M;

                        // The credit limit is the company's own limit when it is negative.
                        // Otherwise it is minus last month's counted fee minus 0.1, e.g. a fee of
                        // 1000 gives -1000.1.
                        string summary = "";

                        // The 0.001 tolerance keeps rounding noise from changing the status and is
                        // reused for the balance comparison below.
                        decimal diff = 0.001M;

                        // Before the 20th: zero or above is Normal, down to the credit limit is
                        // Debtor, below that is Disabled. From the 20th: above zero is Normal,
                        // zero within tolerance is Debtor, down to the limit is Limited, below is
                        // Disabled. With limit -1000.1 and balance -500, the result is Debtor
                        // before the 20th and Limited from the 20th.
                        if (now.Day < 20)
                        {
                            // с начала месяца и до 20-го все - отмененные счета
                            if (balance >= -diff)
                                newStatus = ECompanyStatus.Normal;
                            else
                                if (balance >= creditLimit - diff)
                                    newStatus = ECompanyStatus.Debtor;
                                else
                                    newStatus = ECompanyStatus.Disabled;
                        }
                        else
                        {
                            // с 20-го и до конца месяца - счета, выставленные в прошлом месяце
                            if (balance > 0)
                                newStatus = ECompanyStatus.Normal;
                            else
                                if (balance >= -diff)
                                    newStatus = ECompanyStatus.Debtor;
                                else
                                    if (balance >= creditLimit - diff)
                                        newStatus = ECompanyStatus.Limited;
                                    else
                                        newStatus = ECompanyStatus.Disabled;
                        }

                        // A row is added when the sheet gave a balance or the status would change.
                        if (diffBalance != null || newStatus != company.Status)
                        {
                            // Archived companies keep Archive whatever the balance says.
                            if (company.Status == ECompanyStatus.Archive)
                                newStatus = ECompanyStatus.Archive;

                            // The summary says whether the balance changed (within tolerance), the
                            // status changed, or both.
                            if (diffBalance != null && 
                                Formula.DecimalCompare(diffBalance.Value, company.Balance, diff) != 0 && newStatus != company.Status)
                                summary = "Зміна балансу та статусу";
                            else
                                if (diffBalance != null && Formula.DecimalCompare(diffBalance.Value, company.Balance, diff) != 0)
                                    summary = "Зміна балансу";
                                else
                                    if (company.Status != newStatus)
                                        summary = "Зміна статусу";

                            DataRow row = dt.NewRow();
                            row["CompanyID"] = company.ID;
                            // This check uses exact comparison. A null diffBalance counts as
                            // different, so such rows start checked, but Import skips them because
                            // NewBalance stays DBNull.
                            row["Import"] = newStatus != company.Status || diffBalance != company.Balance;
                            // A company paid online within the last three days is unchecked, and a
                            // note is added to the summary when it had been checked.
                            if (company.OnlinePaymentTime > DateTime.Now.AddDays(-3))
                            {
                                if (true.Equals(row["Import"])) summary += ". Онлайн-сплата";
                                row["Import"] = false; // не обновлять статус и баланс, т.к. оплата происходит не полностью
                            }
                            row["INN"] = company.INN;
                            row["Summary"] = summary;
                            if (oldDebit != null)
                                row["Debit"] = oldDebit.Value;
                            if (oldCredit != null)
                                row["Credit"] = oldCredit.Value;
                            row["CompanyName"] = company.Name;
                            row["Balance"] = company.Balance;
                            row["CreditLimit"] = creditLimit;
                            // Payment text is shown only for a positive sum dated 2018 or later,
                            // as date and time plus the currency amount.
                            if (company.OnlinePaymentSum > 0)
                            {
                                if (company.OnlinePaymentTime.Year >= 2018)
                                    row["OnlinePayment"] = String.Format("{0} {1:C}", company.OnlinePaymentTime.ToString("dd.MM.yyyy HH:mm"), company.OnlinePaymentSum);
                                else
                                    row["OnlinePayment"] = "";
                            }
                            else
                                row["OnlinePayment"] = "";
                            row["Status"] = Format.GetEnumFieldDescription(company.Status);
                            if (diffBalance != null)
                                row["NewBalance"] = diffBalance.Value;
                            row["NewStatus"] = Format.GetEnumFieldDescription(newStatus);
                            row["NewStatusVal"] = (int)newStatus;
                            dt.Rows.Add(row);
                        }
                    }
            }

            // Accepting changes leaves the rows unchanged before binding, so later checkbox edits
            // are the only pending changes.
            dt.AcceptChanges();

            grdImport.DataSource = dt;

            // Show is non-modal; when called again during a reload, the form simply stays open.
            this.Show();
        }

        /// <summary>
        /// Runs xls2csv.exe from the application's bin folder with cp1251 output and parses
        /// standard output with CsvReader. Standard error is read afterwards. Any error text is
        /// shown, but the parsed table is still returned.
        /// </summary>
        DataTable LoadXls(string pXlsPath)
        {
            var procXls = new System.Diagnostics.ProcessStartInfo()
            {
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.GetEncoding(1251),
                FileName = GGExplorerMain.GGExplorerPath + "/bin/xls2csv.exe",
                Arguments = "-d cp1251 \"" + pXlsPath + "\"",
                UseShellExecute = false,
                WorkingDirectory = GGExplorerMain.GGExplorerPath + "/bin",
                CreateNoWindow = true,
                ErrorDialog = true,
                WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal
            };
            var proc = System.Diagnostics.Process.Start(procXls);
            DataTable dt = CsvReader.Read(proc.StandardOutput);

            string err = proc.StandardError.ReadToEnd();

            if (!string.IsNullOrEmpty(err))
                GGMessageBox.Error(err);

            return dt;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable filter literal.
        /// </summary>
        static string EscapeFilterValue(string pValue)
        {
            return (pValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Wraps *, %, [ and ] in brackets so they match literally in a LIKE pattern, e.g. "50%"
        /// becomes "50[%]".
        /// </summary>
        static string EscapeLikeValue(string pValue)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in EscapeFilterValue(pValue))
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void pnlFilter_FilterChanged(object sender, EventArgs e) {
            DataTable dt = grdImport.DataSource as DataTable;
            if (dt != null)
            {
                string filter = EscapeLikeValue(pnlFilter.Text);
                // Matches the typed text anywhere in the INN or the company name; rows hidden by
                // the filter stay in the table.
                dt.DefaultView.RowFilter = "INN LIKE '%" + filter + "%' or CompanyName LIKE '%" + filter + "%'";
            }
        }

        /// <summary>
        /// Checks every row of the table, including rows hidden by the current filter.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e) {
            DataTable dt = grdImport.DataSource as DataTable;
            foreach (DataRow row in dt.Rows)
                row["Import"] = true;
            dt.AcceptChanges();
        }

        /// <summary>
        /// Clears the check on every row, hidden ones too.
        /// </summary>
        private void mnuUnselectAll_Click(object sender, EventArgs e) {
            DataTable dt = grdImport.DataSource as DataTable;
            foreach (DataRow row in dt.Rows)
                row["Import"] = false;
            dt.AcceptChanges();
        }

        private void btnImportBalance_Click(object sender, EventArgs e)
        {
            if (GGMessageBox.Confirm("Імпортувати баланси вибраних компаній. Продовжити?"))
                Import(false);
        }

        /// <summary>
        /// Sets to zero the balance of every company with a non-zero balance, across all agents and
        /// not only the listed rows, then closes the form.
        /// </summary>
        private void btnResetBalance_Click(object sender, EventArgs e)
        {
            if (GGMessageBox.Confirm("Обнулити всі баланси всіх компаній. Продовжити?"))
            {
                GGSync.SuppressSync = true;
                foreach (GGCompany company in GGCompany.GetAll())
                {
                    if (Formula.DecimalCompare(company.Balance, 0M) != 0)
                    {
                        company.Balance = 0;
                        company.Save();
                    }
                }
                GGSync.SuppressSync = false;
                GGMessageBox.Info("Виконано.");
                Close();
            }
        }

        private void btnImportAll_Click(object sender, EventArgs e)
        {
            if (GGMessageBox.Confirm("Імпортувати баланси та СТАТУСИ вибраних компаній. Продовжити?"))
                Import(true);
        }
        /// <summary>
        /// Walks every table row regardless of the filter. It saves only rows that are checked and
        /// have a NewBalance. The status is written only when pImportStatus is true, converted from
        /// int through byte to the enum.
        /// </summary>
        void Import(bool pImportStatus)
        {
            DataTable dt = grdImport.DataSource as DataTable;

            // Sync is suppressed while the companies are saved and enabled again once the loop
            // ends.
            GGSync.SuppressSync = true;

            foreach (DataRow row in dt.Rows)
            {
                if (true.Equals(row["Import"]) && !DBNull.Value.Equals(row["NewBalance"]))
                {
                    GGCompany company = GGCompany.GetByID((long)row["CompanyID"]);

                    decimal newbal = (decimal)row["NewBalance"];
                    company.Balance = newbal;

                    if (pImportStatus)
                        company.Status = (ECompanyStatus)(byte)(int)row["NewStatusVal"];

                    company.Save();
                }
            }

            GGSync.SuppressSync = false;
            GGMessageBox.Info("Виконано.");
            Close();
        }

        private void grdImport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts to double-clicks on grid columns 1 and 2 (public flag and company name);
            // RowIndex -1 is the header.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                if (e.RowIndex >= 0)
                {
                    DataRowView rowView = grdImport.Rows[e.RowIndex].DataBoundItem as DataRowView;
                    GGCompany company = GGCompany.GetByID((long)rowView.Row["CompanyID"]);
                    if (company != null)
                    {
                        Forms.Admin.FCompanyEdit fEditCompany = new Forms.Admin.FCompanyEdit(company);
                        if (fEditCompany.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (GGMessageBox.Confirm
                                    ("Після зміни властивостей компанії, поточний процес імпорту необхідно перезавантажити. Перезавантажити зараз?"))
                            {
                                // Rebuilds all proposals from the same file, so checkbox choices
                                // made so far are replaced by the recomputed defaults.
                                Start(mXlsPath);
                            }
                        }
                    }
                }
            }
        }

    }
}
