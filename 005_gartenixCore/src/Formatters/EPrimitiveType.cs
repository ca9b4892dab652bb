using System;

namespace gartenix.Core.Formatters
{
	/// <summary>
	/// How CaldavoBinFormatter writes a value; stored as one byte.
	/// </summary>
	public enum EPrimitiveType : byte
	{
		Reference,
		UInt8,
		Int16,
		UInt16,
		Int32,
		UInt32,
		Int64,
		UInt64,
		Float,
		Double,
		String,
		Char,
		Guid,
		DateTime,
		Boolean,
		Int8,
		Decimal,
		TimeSpan
	}

	/// <summary>
	/// What a reference object holds beside its members; stored as one byte. A list of primitive
	/// values is a list too, so that the formatter creates it with its length.
	/// </summary>
	[Flags]
	public enum EReferenceFlags : byte
	{
		None = 0,
		IList = 1,
		IListValue = IList | 2,
		IDictionary = 4
	}
}
