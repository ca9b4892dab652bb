/*
 * Exception type with only a parameterless constructor and no extra data.
 */
using System;

namespace GGExplorer.Client.Report
{
	public class DataLoadException : Exception
	{
		public DataLoadException()
		{
			
		}
	}
}
