/*
 * Computes table-driven checksums over a byte-array range: both tables are built once on first
 * use, and each byte shifts the register right eight bits and folds in one entry.
 */
namespace gartenix.Core
{
	/// <summary>
	/// CRC-32 (IEEE 802.3, as zip and Ethernet) and CRC-16 (ARC: polynomial 0x8005 reflected,
	/// start 0).
	/// </summary>
	public static class CRC
	{
		private static readonly uint[] mTable32 = MakeTable(0xEDB88320);
		private static readonly uint[] mTable16 = MakeTable(0xA001);

		/// <summary>
		/// Each entry is its index shifted right eight times, xoring the polynomial whenever a 1
		/// bit drops out.
		/// </summary>
		private static uint[] MakeTable(uint pPolynomial)
		{
			var lTable = new uint[256];
			for (uint i = 0; i < 256; i++)
			{
				uint lValue = i;
				for (int j = 0; j < 8; j++)
					lValue = (lValue & 1) != 0 ? (lValue >> 1) ^ pPolynomial : lValue >> 1;
				lTable[i] = lValue;
			}
			return lTable;
		}

		public static uint CalcCRC32(byte[] pData)
		{
			return CalcCRC32(pData, 0, pData.Length);
		}

		public static uint CalcCRC32(byte[] pData, int pOffset, int pCount)
		{
			uint lCrc = 0xFFFFFFFF;
			// With pCount 0 the register stays 0xFFFFFFFF, so the complement returns 0.
			for (int i = pOffset; i < pOffset + pCount; i++)
				lCrc = mTable32[(lCrc ^ pData[i]) & 0xFF] ^ (lCrc >> 8);
			return ~lCrc;
		}

		public static ushort CalcCRC16(byte[] pData, int pOffset, int pCount)
		{
			uint lCrc = 0;
			for (int i = pOffset; i < pOffset + pCount; i++)
				lCrc = mTable16[(lCrc ^ pData[i]) & 0xFF] ^ (lCrc >> 8);
			return (ushort)lCrc;
		}
	}
}
