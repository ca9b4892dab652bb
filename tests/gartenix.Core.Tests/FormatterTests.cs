using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using gartenix.Core;
using gartenix.Core.Compression;
using gartenix.Core.EncryptionProviders;
using gartenix.Core.Formatters;
using Xunit;

namespace gartenix.Core.Tests
{
	public enum ETable { Company = 1, Transport = 7 }

	public struct RowRevision
	{
		public long ID;
		public int Revision;
	}

	public class Row
	{
		public long ID { get; set; }
		public string Name { get; set; }
		public DateTime Modified { get; set; }
		public Guid Key { get; set; }
		public bool Deleted { get; set; }
		public double Balance { get; set; }
		public ETable Table { get; set; }
		public int? Parent { get; set; }
		public byte[] Settings { get; set; }
		public Row Child { get; set; }
	}

	/// <summary>
	/// Shaped like the sync request and result that travel over RPC.
	/// </summary>
	public class SyncMessage
	{
		public Row[] Rows;
		public CEventList<Row> Changes;
		public Dictionary<ETable, CEventList<long>> Needed;
		public Dictionary<int, DateTime> Times;
		public List<RowRevision> Revisions;
		public object Nothing;
	}

	public class FormatterTests
	{
		private static SyncMessage MakeMessage()
		{
			var lRow = new Row { ID = 5, Name = "Вантажівка {1}", Modified = new DateTime(2019, 3, 4, 5, 6, 7, DateTimeKind.Utc), Key = Guid.NewGuid(), Deleted = true, Balance = -12.5, Table = ETable.Transport, Parent = 3, Settings = new byte[] { 1, 2, 255 }, Child = new Row { ID = 6 } };
			var lMessage = new SyncMessage { Rows = new[] { lRow, null }, Changes = new CEventList<Row>(), Needed = new Dictionary<ETable, CEventList<long>>(), Times = new Dictionary<int, DateTime> { { 1, lRow.Modified } }, Revisions = new List<RowRevision> { new RowRevision { ID = 9, Revision = 2 } } };
			lMessage.Changes.Add(lRow);
			lMessage.Needed[ETable.Company] = new CEventList<long> { 10, 11 };
			return lMessage;
		}

		private static void AssertSame(SyncMessage pExpected, SyncMessage pActual)
		{
			Row lRow = pActual.Rows[0];
			Assert.Equal(2, pActual.Rows.Length);
			Assert.Null(pActual.Rows[1]);
			Assert.Equal(pExpected.Rows[0].Name, lRow.Name);
			Assert.Equal(pExpected.Rows[0].Modified, lRow.Modified);
			Assert.Equal(DateTimeKind.Utc, lRow.Modified.Kind);
			Assert.Equal(pExpected.Rows[0].Key, lRow.Key);
			Assert.True(lRow.Deleted);
			Assert.Equal(-12.5, lRow.Balance);
			Assert.Equal(ETable.Transport, lRow.Table);
			Assert.Equal(3, lRow.Parent);
			Assert.Equal(new byte[] { 1, 2, 255 }, lRow.Settings);
			Assert.Equal(6, lRow.Child.ID);
			Assert.Null(lRow.Child.Child);
			Assert.Equal(5, pActual.Changes[0].ID);
			Assert.Equal(new long[] { 10, 11 }, pActual.Needed[ETable.Company]);
			Assert.Equal(lRow.Modified, pActual.Times[1]);
			Assert.Equal(2, pActual.Revisions[0].Revision);
			Assert.Null(pActual.Nothing);
		}

		[Fact]
		public void FormatterRoundTripsWhatRpcSends()
		{
			var lMessage = MakeMessage();
			var lStream = new MemoryStream();
			new CaldavoBinFormatter().Serialize(lStream, lMessage);
			lStream.Position = 0;

			AssertSame(lMessage, (SyncMessage)new CaldavoBinFormatter { DropUnknownPropsOnDeserialize = true }.Deserialize(lStream));
		}

		[Fact]
		public void FormatterRestoresPrimitiveRoots()
		{
			foreach (object xvalue in new object[] { 42, new Dictionary<int, byte[]> { { 1, new byte[] { 7 } } }, (sbyte)-5, 12.34m, TimeSpan.FromMinutes(90), new List<string> { "a", null } })
			{
				var lStream = new MemoryStream();
				new CaldavoBinFormatter().Serialize(lStream, xvalue);
				lStream.Position = 0;
				Assert.Equal(xvalue, new CaldavoBinFormatter().Deserialize(lStream));
			}
		}

		[Fact]
		public void FormatterRefusesABackReference()
		{
			var lParent = new Row { ID = 1, Child = new Row { ID = 2 } };
			lParent.Child.Child = lParent;
			Assert.Throws<SerializationException>(() => new CaldavoBinFormatter().Serialize(new MemoryStream(), lParent));
		}

		/// <summary>
		/// The order of the RPC layer: serialize, compress, encrypt, and back.
		/// </summary>
		[Theory]
		[InlineData(typeof(GZipCompression))]
		[InlineData(typeof(LzmaCompression))]
		public void CompressedEncryptedPacketRoundTrips(Type pCompression)
		{
			var lCompressor = (ICompression)Activator.CreateInstance(pCompression);
			IEncryptionProvider lEncryptor = new CXorEncryption(new byte[] { 0x5A, 0x13, 0xC7 });
			var lMessage = MakeMessage();

			var lPlain = new MemoryStream();
			new CaldavoBinFormatter().Serialize(lPlain, lMessage);
			lPlain.Position = 0;
			var lPacked = new MemoryStream();
			lCompressor.CompressStream(lPlain, lPacked);
			lPacked.Position = 0;
			var lSent = new MemoryStream();
			lEncryptor.EncryptStream(lPacked, lSent);
			Assert.NotEqual(lPacked.ToArray(), lSent.ToArray());

			lSent.Position = 0;
			var lReceived = new MemoryStream();
			lEncryptor.DecryptStream(lSent, lReceived);
			lReceived.Position = 0;
			var lUnpacked = new MemoryStream();
			lCompressor.DecompressStream(lReceived, lUnpacked);
			lUnpacked.Position = 0;

			AssertSame(lMessage, (SyncMessage)new CaldavoBinFormatter().Deserialize(lUnpacked));
		}

		[Fact]
		public void XorBlocksWorkInPlaceFromTheirOffset()
		{
			var lXor = new CXorEncryption(new byte[] { 1, 2 });
			var lData = new byte[] { 9, 10, 11, 12 };

			lXor.EncryptBlock(lData, 1, 2);
			Assert.Equal(new byte[] { 9, 11, 9, 12 }, lData);
			Assert.Same(lData, lXor.DecryptBlock(lXor.EncryptBlock(lData)));
			Assert.Equal(new byte[] { 9, 11, 9, 12 }, lData);
		}

		/// <summary>
		/// The client sends the first key; the server encrypts the session key with it.
		/// </summary>
		[Fact]
		public void RsaDecryptsWhatTheSentKeyEncrypts()
		{
			var lRsa = new RSAEncryption();
			byte[] lSentKey, lOtherKey;
			lRsa.GenerateKeys(out lSentKey, out lOtherKey, 1024);
			var lSessionKey = new byte[] { 3, 1, 4, 1, 5, 9 };

			using (var lServer = new RSACryptoServiceProvider())
			{
				lServer.ImportCspBlob(lSentKey);
				Assert.Equal(lSessionKey, lRsa.DecryptBlock(lServer.Encrypt(lSessionKey, false)));
			}
		}
	}
}
