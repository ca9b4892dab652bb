/*
 * An exception with only a parameterless constructor and no extra data.
 */
using System;

namespace gartenix.Core.SettingsProviders
{
	public class SignMismatchException : Exception
	{
		public SignMismatchException()
			: base()
		{
		}
	}
}
