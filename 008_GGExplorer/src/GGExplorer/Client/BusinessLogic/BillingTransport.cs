/*
 * Computes one transport's monthly billing from its applications. Each month is split into per-day
 * BillingItem records, and day fees are rolled up into month totals. GetBillingForMonth caches
 * each month by its first day. GetBillingForDate, GetNow and GetNowAccess all read through that
 * cache, and the last two also keep today's result until the date changes. BillingItem.Merge lets
 * the company level add up several transports' months.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using GGExplorer.DataLib;
using gartenix.Core;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.BusinessLogic
{
	class BillingServiceStatus
	{
		public GGApplication App;
		public float Cost;
	}

	class BillingItem
	{
		public List<GGApplication> Apps = new List<GGApplication>();
		public CDictionary<GGService, BillingServiceStatus> ServiceStatus = new CDictionary<GGService, BillingServiceStatus>();
		public List<GGApplication> UnapprovedApps = new List<GGApplication>();
		public List<GGService> CountedServices = new List<GGService>();

		/// <summary>
		/// The default size covers the longest month. CalcFeeForMonth replaces it with an array of
		/// the month's exact length.
		/// </summary>
		public BillingItem[] ByDay = new BillingItem[31];

		public DateTime Date;
		public float CountedFee, FailedFee, SwitchedOffFee, PlannedFee;
		public int AccountedTransport;

		/// <summary>
		/// Adds p's fee totals and transport count, and appends only those apps, unapproved apps
		/// and counted services not already present. ServiceStatus and ByDay are left unmerged.
		/// </summary>
		internal void Merge(BillingItem p)
		{
			this.CountedFee += p.CountedFee;
			this.FailedFee += p.FailedFee;
			this.SwitchedOffFee += p.SwitchedOffFee;
			this.PlannedFee += p.PlannedFee;
			this.AccountedTransport += p.AccountedTransport;
			foreach (GGApplication vApp in p.Apps)
				if (!this.Apps.Contains(vApp))
					this.Apps.Add(vApp);
			foreach (var vApp in p.UnapprovedApps)
				if (!this.UnapprovedApps.Contains(vApp))
					this.UnapprovedApps.Add(vApp);
			foreach (var vSvc in p.CountedServices)
				if (!this.CountedServices.Contains(vSvc))
					this.CountedServices.Add(vSvc);
		}

		internal void AddUnapprovedApp(GGApplication app)
		{
			if (!this.UnapprovedApps.Contains(app))
				this.UnapprovedApps.Add(app);
		}
		internal void AddCountedService(GGService svc)
		{
			if (!this.CountedServices.Contains(svc))
				this.CountedServices.Add(svc);
		}
	}

	class BillingTransport
	{
		public readonly GGTransport Transport;
		private CDictionary<DateTime, BillingItem> mCache = new CDictionary<DateTime, BillingItem>();

		public BillingTransport(GGTransport pTr)
		{
			this.Transport = pTr;
		}

		/// <summary>
		/// Expects pMonth to be the first day of a month, as GetBillingForMonth passes it. Each day
		/// gets one status per service, and the last approved application in sort order replaces
		/// the App of that status.
		/// </summary>
		private BillingItem CalcFeeForMonth(DateTime pMonth)
		{
			Stopwatch sw = new Stopwatch(); sw.Start();

			BillingItem vBilling = new BillingItem();
			// This is the month's last instant, so 1 March gives 31 March 23:59:59.999. An
			// application that starts on the last day therefore still overlaps the month.
			DateTime vLastMonthDay = pMonth.AddMonths(1).AddMilliseconds(-1);
			List<GGApplication> vApps = new List<GGApplication>();
			foreach (GGApplication vApp in GGApplication.GetForTransport(this.Transport))
			{
				if ((vApp.PeriodFrom > vLastMonthDay)
						|| (vApp.PeriodTo < pMonth))
					continue;
				vApps.Add(vApp);
			}
			// Sorting by start time and then by creation time makes later applications overwrite
			// earlier ones in a day's ServiceStatus.
			vApps.Sort(this.AppSort);
			vBilling.ByDay = new BillingItem[DateTime.DaysInMonth(pMonth.Year, pMonth.Month)];
			for (int i = 0; i < vBilling.ByDay.Length; i++)
				vBilling.ByDay[i] = new BillingItem();

			var dt1 = sw.ElapsedMilliseconds; sw.Restart();
			for (int iReq = 0; iReq < vApps.Count; iReq++)
			{
				GGApplication vApp = vApps[iReq];

				vBilling.Apps.Add(vApp);

				DateTime vDay = pMonth.Date;
				for (int nDay = 0; nDay < vBilling.ByDay.Length; nDay++)
				{
					BillingItem vDayBilling = vBilling.ByDay[nDay];
					if ((vDay >= vApp.PeriodFrom) && (vDay <= vApp.PeriodTo))
					{
						vDayBilling.Apps.Add(vApp);
						if (vApp.IsApproved)
						{
							BillingServiceStatus vStus = vDayBilling.ServiceStatus[vApp.Service];
							if (vStus == null)
								vDayBilling.ServiceStatus[vApp.Service] = vStus = new BillingServiceStatus();
							switch (vApp.Type)
							{
								case EApplicationType.On:
									// Only On applications set a cost, which is the month's cost
									// spread evenly over its days: 300 over a 30-day month gives
									// 10 per day. Other types keep the cost left by an earlier On
									// application for that service, or 0 if there was none.
									vStus.Cost = (float)(vApp.Cost / vBilling.ByDay.Length);
									break;
							}
							vStus.App = vApp;
						}
						else
						{
							vDayBilling.AddUnapprovedApp(vApp);
							vBilling.AddUnapprovedApp(vApp);
						}
					}
					vDay = vDay.AddDays(1);
				}
			}
			var dt2 = sw.ElapsedMilliseconds; sw.Restart();
			// Classifies each day's service cost by the type of that day's winning application and
			// adds it to both the day and the month. Every type, including unlisted ones, also
			// adds to PlannedFee.
			for (int nDay = 0; nDay < vBilling.ByDay.Length; nDay++)
			{
				BillingItem d = vBilling.ByDay[nDay];
				foreach (GGService svc in d.ServiceStatus.Keys)
				{
					BillingServiceStatus stu = d.ServiceStatus[svc];
					float fee = stu.Cost;
					switch (stu.App.Type)
					{
						default:
							break;
						case EApplicationType.Fail:
							d.FailedFee += fee;
							vBilling.FailedFee += fee;
							break;
						case EApplicationType.Off:
							d.SwitchedOffFee += fee;
							vBilling.SwitchedOffFee += fee;
							break;
						case EApplicationType.On:
							d.CountedFee += fee;
							d.AddCountedService(svc);
							vBilling.CountedFee += fee;
							vBilling.AddCountedService(svc);
							break;
						case EApplicationType.TempOff:
							d.SwitchedOffFee += fee;
							vBilling.SwitchedOffFee += fee;
							break;
					}
					d.PlannedFee += fee;
					vBilling.PlannedFee += fee;
				}
			}
			var dt3 = sw.ElapsedMilliseconds;

			sw.Stop();
			CLog.Instance.AppendDebug("CalcFeeForMonth count={3} times: {0}, {1}, {2}", dt1, dt2, dt3, vApps.Count);

			return vBilling;
		}

		private int AppSort(GGApplication pReq1, GGApplication pReq2)
		{
			int vResult = pReq1.PeriodFrom.CompareTo(pReq2.PeriodFrom);
			if (vResult == 0)
				vResult = pReq1.CreatedAt.CompareTo(pReq2.CreatedAt);
			return vResult;
		}

		internal BillingItem GetBillingForMonth(DateTime pMonth)
		{
			DateTime vd = new DateTime(pMonth.Year, pMonth.Month, 1);
			BillingItem v = this.mCache[vd];
			if (v == null)
				this.mCache[vd] = v = this.CalcFeeForMonth(vd);
			return v;
		}

		internal BillingItem GetBillingForDate(DateTime pDay)
		{
			// pDay.Day is 1-based, so the 15th reads ByDay[14].
			return GetBillingForMonth(pDay).ByDay[pDay.Day - 1];
		}

		internal GGApplication GetFirstApp()
		{
			return null;
		}


		// Для визначення кешу по днях
		private DateTime mNowCache;
		private BillingItem mNow;

		internal BillingItem GetNow()
		{
			// Recomputes only on first use, or when the calendar date has changed since the last
			// call.
			if ((this.mNow == null) || DateTime.Now.Date != this.mNowCache)
			{
				mNowCache = DateTime.Now.Date;
				this.mNow = GetBillingForMonth(this.mNowCache).ByDay[this.mNowCache.Day - 1];
			}
			return this.mNow;
		}

		// Для визначення кешу по днях
		private GGExplorer.Common.EApplicationAction mNowAccess;
		private DateTime mNowAccessCache;
		public GGExplorer.Common.EApplicationAction GetNowAccess()
		{
			// Rebuilt once per date. It starts from No and ORs in the Action of each service whose
			// current application today is of type On.
			if ((mNowAccess < 0) || DateTime.Now.Date != this.mNowAccessCache)
			{
				this.mNowAccessCache = DateTime.Now.Date;
				this.mNowAccess = GGExplorer.Common.EApplicationAction.No;
				var stu = GetNow().ServiceStatus;
				foreach (var svc in stu)
				{
					var app = stu[svc].App;
					if (app != null)
						if (app.Type == EApplicationType.On)
							mNowAccess |= svc.Action;
				}
			}
			return mNowAccess;
		}
	}
}
