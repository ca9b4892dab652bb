using System;
using System.Diagnostics;

namespace gartenix.Core
{
	/// <summary>
	/// Times the block of a using statement and logs it as a warning when it took longer than the
	/// limit in milliseconds.
	/// </summary>
	public class TimeTester : IDisposable
	{
		private readonly Stopwatch mWatch = Stopwatch.StartNew();
		private readonly long mLimit;
		private readonly string mFormat;
		private readonly object[] mValues;

		public TimeTester(long pLimit, string pFormat, params object[] pValues)
		{
			mLimit = pLimit;
			mFormat = pFormat;
			mValues = pValues;
		}

		public void Dispose()
		{
			mWatch.Stop();
			if (mWatch.ElapsedMilliseconds > mLimit)
				CLog.Instance.AppendWarning("{0} took {1} ms", string.Format(mFormat, mValues), mWatch.ElapsedMilliseconds);
		}
	}
}
