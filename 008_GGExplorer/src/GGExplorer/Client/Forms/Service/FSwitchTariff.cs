/*
 * Bind stores the companies and fills both combos from one service list gathered from their
 * agents. The click handler then goes from each company to its transports to their applications,
 * looking for running applications on the old service. It ends each one the day before the chosen
 * date and adds a new application on the new service, running from that date to the old end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Moves the chosen companies from one tariff (service) to another from a date: each
    /// connection to the old service that is still running then ends the day before, and a new
    /// connection to the new service, for the same transport and up to the same end, begins on
    /// the date. The new connections wait for approval.
    /// </summary>
    internal partial class FSwitchTariff : FBase
    {
        private List<GGCompany> mCompanies = new List<GGCompany>();

        public FSwitchTariff()
        {
            InitializeComponent();
            dtpDate.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Services are merged across agents with Contains, so a service shared by several agents
        /// appears once; companies without an agent add nothing.
        /// </summary>
        public void Bind(List<GGCompany> pCompanies)
        {
            mCompanies = pCompanies;
            List<GGService> services = new List<GGService>();
            foreach (GGCompany company in pCompanies)
                if (company.Agent != null)
                    foreach (GGService service in GGService.GetByGroup(company.Agent))
                        if (!services.Contains(service))
                            services.Add(service);
            ComboItem<GGService>.FillCombo(cmbFrom, services, "NameWithCost", null, null, null);
            ComboItem<GGService>.FillCombo(cmbTo, services, "NameWithCost", null, null, null);
            Text += string.Format(" ({0} компаній)", pCompanies.Count);
        }

        private void btnSwitch_Click(object sender, EventArgs e)
        {
            GGService from = ComboItem<GGService>.GetSelected(cmbFrom);
            GGService to = ComboItem<GGService>.GetSelected(cmbTo);
            DateTime date = dtpDate.Value.Date;
            if (from == null || to == null || from == to)
            {
                GGMessageBox.Error("Виберіть два різні тарифи");
                return;
            }
            List<GGApplication> apps = new List<GGApplication>();
            foreach (GGCompany company in mCompanies)
                foreach (GGTransport transport in GGTransport.GetByCompany(company))
                    foreach (GGApplication app in GGApplication.GetForTransport(transport))
                        if (app.Service == from && app.Type == EApplicationType.On && app.PeriodTo >= date && !apps.Contains(app))
                            apps.Add(app);
            int switched = 0;
            try
            {
                foreach (GGApplication app in apps)
                {
                    // Both are taken before Abandon so the new application gets the transports and
                    // end the old one had.
                    List<GGTransport> transport = new List<GGTransport>(app.TransportList);
                    DateTime end = app.PeriodTo;
                    // For a switch date of the 10th and an old end of the 31st, the old
                    // application stops on the 9th and the new one covers the 10th to the 31st,
                    // with no gap or overlap.
                    app.Abandon(date.AddDays(-1));
                    app.Save();
                    GGApplication next = new GGApplication(transport, to, EApplicationType.On, app.Company,
                        string.Format("Зміна тарифу '{0}' на '{1}'", from.Name, to.Name));
                    next.PeriodFrom = date;
                    next.PeriodTo = end;
                    next.Save();
                    switched++;
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop; the message below then counts only the applications
                // finished before it.
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
            }
            GGMessageBox.Info(string.Format("Змінено заяв: {0} з {1}", switched, apps.Count));
            DialogResult = DialogResult.OK;
        }
    }
}
