/*
 * Sums every transport's monthly billing into a company total, then turns the current month's fee
 * and the company balance into a payment link. Each month's total is cached under its first day.
 * Later changes to transports are therefore not reflected in a month that has already been
 * computed.
 */
using System;

using GGExplorer.DataLib;
using gartenix.Core;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.BusinessLogic
{
	class BillingCompany
	{
		public readonly GGCompany Company;
		private CDictionary<DateTime, BillingItem> mCache = new CDictionary<DateTime, BillingItem>();

		public BillingCompany(GGCompany pCompany)
		{
			this.Company = pCompany;
		}

		public BillingItem GetBillingForMonth(DateTime pMonth)
		{
			// Normalizing to the first day lets any date in the month hit the same cache entry. A
			// null from the cache counts as a miss.
			pMonth = new DateTime(pMonth.Year, pMonth.Month, 1);
			BillingItem vBilling = this.mCache[pMonth];
			if (vBilling == null)
			{
				vBilling = new BillingItem();
				foreach (GGTransport vTr in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(Company))
					vBilling.Merge(vTr.Billing.GetBillingForMonth(pMonth));
				this.mCache[pMonth] = vBilling;
			}
			return vBilling;
		}
		public PaymentInfo GetPaymentInfo()
		{
			PaymentInfo vInfo = new PaymentInfo
			{
				Fee = GetBillingForMonth(DateTime.Now).CountedFee,
				Balance = (float)Company.Balance
			};
			// The balance is subtracted from the fee. For example, a fee of 120 with a balance of
			// 50 gives 70, and a balance above the fee gives a negative sum.
			vInfo.ToPay = vInfo.Fee - vInfo.Balance;
			vInfo.Url = string.Format("https://billing.example/oplata?sum={0:f2}&ipn={1}&name={2}&balance={3:f2}&fee={4:f2}",
				vInfo.ToPay, System.Web.HttpUtility.UrlEncode(Company.INN), System.Web.HttpUtility.UrlEncode(Company.Name), vInfo.Balance, vInfo.Fee);
			// f2 formatting follows the current culture and may write a comma as the decimal
			// separator. This turns such commas into dots.
			vInfo.Url = vInfo.Url.Replace(',', '.');
			return vInfo;
		}
	}

	public class PaymentInfo
	{
		public string Url;
		public float Balance;
		public float Fee;
		public float ToPay;
	}
}
