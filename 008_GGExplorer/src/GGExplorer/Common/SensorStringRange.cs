/*
 * Holds a float range, From and To, with a text Value for it.
 */
using System;

namespace GGExplorer.Common
{
	public struct SensorStringRange
	{
		public float From;
		public float To;
		public String Value;
	}
}
