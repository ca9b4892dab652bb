/*
 * Checks the core helpers: the text log listener, the list and dictionary with events and
 * defaults, settings saved to a file and loaded back, the ring-shaped linked list, lenient
 * conversion, Unix time and CRC. Every test that touches a file uses its own temp file and deletes
 * it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using gartenix.Core.LogListeners;
using Xunit;

namespace gartenix.Core.Tests
{
	/// <summary>
	/// Mixes nested dictionaries, an event list, a property, and a member marked XmlIgnore that
	/// Save must skip and Load must leave untouched.
	/// </summary>
	public class Settings : CSettingsBase
	{
		public CDictionary<string, CDictionary<long, bool>> Visibility = new CDictionary<string, CDictionary<long, bool>>();
		public CEventList<string> Servers = new CEventList<string>();
		public int Port { get; set; }
		[XmlIgnore]
		public string Name = "atlas";
	}

	public class CoreTests
	{
		[Fact]
		public void TextLogWritesWhatTheLogReceives()
		{
			string lFile = Path.GetTempFileName();
			var lLog = new CLogBase();
			lLog.Listeners.Add(new CTextLog(lFile, false, false));

			lLog.AppendInfo("Start {0}", 7);
			lLog.AppendError(new InvalidOperationException("bad {brace}"));
			lLog.AppendError(new IOException("disk"), "Saving {0}", "map");
			((CTextLog)lLog.Listeners[0]).Close();

			// The listener was closed first, so its writes reach the file before it is read.
			string[] lLines = File.ReadAllLines(lFile);
			File.Delete(lFile);
			// Lines are tab-separated with the level before the text. The {0} placeholders are
			// filled in, but braces inside an exception message stay as literal text.
			Assert.EndsWith("\tINFO\tStart 7", lLines[0]);
			Assert.Contains("\tERROR\tSystem.InvalidOperationException: bad {brace}", lLines[1]);
			// An error given with a message writes the message on its own line, and the exception
			// on a line that starts with its type name.
			Assert.Contains(lLines, x => x.EndsWith("\tERROR\tSaving map"));
			Assert.Contains(lLines, x => x.StartsWith("System.IO.IOException: disk"));
		}

		[Fact]
		public void EventListTellsOfChangesAndClearsAfterTheEvent()
		{
			var lList = new CEventList<int> { 1, 2 };
			var lSeen = new List<string>();
			lList.OnAdd += (s, x) => lSeen.Add("add " + x);
			lList.OnRemove += (s, x) => lSeen.Add("remove " + x);
			lList.OnChange += (s, x, i) => lSeen.Add("change " + i + "=" + x);
			// The handler reads Count and the assert expects 2, so OnClear fires before the items
			// are removed.
			lList.OnClear += (s, e) => lSeen.Add("clear " + lList.Count);

			lList.Add(3);
			lList.Remove(1);
			// Removing a value that is not in the list raises no event.
			lList.Remove(42);
			lList[0] = 5;
			lList.Clear();

			Assert.Equal(new[] { "add 3", "remove 1", "change 0=5", "clear 2" }, lSeen);
			Assert.Empty(lList);
		}

		[Fact]
		public void DictionaryGivesDefaultsForMissingKeys()
		{
			var lDictionary = new CDictionary<string, List<int>>();
			// A missing key yields null rather than throwing.
			Assert.Null(lDictionary["none"]);
			lDictionary["a"] = new List<int>();
			Assert.Same(lDictionary["a"], lDictionary.TryGetValue("a"));
			// The second argument is returned when the key is absent.
			Assert.True(new CDictionary<long, bool>().TryGetValue(5, true));
			// Enumeration yields the keys, not key-value pairs.
			foreach (string lKey in lDictionary)
				Assert.Equal("a", lKey);
		}

		[Fact]
		public void SettingsSaveAndLoadKeepIgnoredMembers()
		{
			string lFile = Path.GetTempFileName();
			var lSaved = new Settings { Port = 8080 };
			lSaved.Visibility["Zone"] = new CDictionary<long, bool> { { 5, true }, { 6, false } };
			lSaved.Servers.Add("127.0.0.1");
			lSaved.Save(lFile);

			var lLoaded = new Settings { Name = "night" };
			// Load fills the existing object, so Name, which XmlSerializer ignores, keeps the
			// value set here instead of its default.
			lLoaded.Load(lFile);
			File.Delete(lFile);

			Assert.Equal(8080, lLoaded.Port);
			Assert.True(lLoaded.Visibility["Zone"][5]);
			Assert.False(lLoaded.Visibility["Zone"][6]);
			Assert.Equal(new[] { "127.0.0.1" }, lLoaded.Servers);
			Assert.Equal("night", lLoaded.Name);
		}

		private class Ring : CycledLinkedList<int>
		{
			public int Changes;

			protected override void OnListChanged()
			{
				Changes++;
			}
		}

		[Fact]
		public void CycledListKeepsItsRingThroughChanges()
		{
			var lRing = new Ring();
			var lFirst = lRing.Add(1);
			lRing.Add(3);
			lRing.InsertAfter(lFirst, 2);
			Assert.Equal(new[] { 1, 2, 3 }, lRing);
			// The ring closes both ways: Last.Next is the first node and First.Prev is the last
			// one.
			Assert.Equal(1, lRing.Last.Next.Value);
			Assert.Equal(3, lRing.First.Prev.Value);

			lRing.Remove(lFirst);
			Assert.True(lRing.First.Next.Next.IsFirst);
			// A removed node keeps its Next link.
			Assert.Equal(2, lFirst.Next.Value);
			Assert.Equal(new[] { 2, 3 }, lRing);

			lRing.Changes = 0;
			lRing.LastValue = 4;
			// Setting LastValue counts as exactly one change.
			Assert.Equal(1, lRing.Changes);
			lRing.Remove(lRing.First);
			lRing.Remove(lRing.First);
			Assert.True(lRing.IsEmpty);
			// With no nodes left, First is null.
			Assert.Null(lRing.First);
		}

		[Fact]
		public void ConvertReadsLenientlyWithDefaults()
		{
			// Surrounding whitespace is ignored. Text that is not a number gives 0, or the given
			// default.
			Assert.Equal(12, CConvert.GetInt(" 12\r"));
			Assert.Equal(0, CConvert.GetInt("x"));
			Assert.Equal(1, CConvert.GetInt("", 1));
			Assert.Equal(0, CConvert.GetLong(DBNull.Value));
			// Comma and dot both work as the decimal separator.
			Assert.Equal(2.5f, CConvert.GetFloat("2,5"));
			Assert.Equal(2.5f, CConvert.GetFloat("2.5"));
			Assert.Equal(3.25m, CConvert.GetDecimal("3.25", 0));
			Assert.True(CConvert.GetBoolean("True"));
			Assert.True(CConvert.GetBoolean(1));
			Assert.False(CConvert.GetBoolean("no"));
			// Names match regardless of case, and empty text gives the default.
			Assert.Equal(DayOfWeek.Friday, CConvert.GetEnum("friday", DayOfWeek.Monday));
			Assert.Equal(DayOfWeek.Monday, CConvert.GetEnum("", DayOfWeek.Monday));
			Assert.Equal(TimeSpan.FromDays(30), CConvert.GetTimeSpan(TimeSpan.FromDays(30).ToString()));
			DateTime lTime = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
			// Seconds since the Unix epoch for lTime, converted back to the same UTC time on the
			// next line.
			Assert.Equal(1577934245, lTime.DateTimeToUnixTime());
			Assert.Equal(lTime, CConvert.UnixTimeToDateTime(1577934245));
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CConvert.GetHash("abc"));
		}

		[Fact]
		public void UnixTimeOfALocalTimeIsTheSameInstant()
		{
			// The client's times are local (DEventTime, a report's bounds); Kyiv's zone shows it on a
			// machine that runs in UTC.
			string lZone = Environment.GetEnvironmentVariable("TZ");
			// TZ selects the local zone on Unix-like systems. ClearCachedData drops the zone
			// already loaded so the new one applies.
			Environment.SetEnvironmentVariable("TZ", "Europe/Kiev");
			TimeZoneInfo.ClearCachedData();
			try
			{
				// Converting to local time changes the Kind and the clock reading, but must not
				// change the seconds returned.
				Assert.Equal(1577934245, CConvert.UnixTimeToDateTime(1577934245).ToLocalTime().DateTimeToUnixTime());
			}
			finally
			{
				// Restored in finally so the zone change does not leak into other tests.
				Environment.SetEnvironmentVariable("TZ", lZone);
				TimeZoneInfo.ClearCachedData();
			}
		}

		[Fact]
		public void CrcMatchesTheStandardCheckValues()
		{
			byte[] lData = Encoding.ASCII.GetBytes("x123456789");
			Assert.Equal(0xCBF43926u, CRC.CalcCRC32(Encoding.ASCII.GetBytes("123456789")));
			// lData starts with an extra 'x', so offset 1 and length 9 cover the same nine digits
			// and must give the same CRC-32.
			Assert.Equal(0xCBF43926u, CRC.CalcCRC32(lData, 1, 9));
			Assert.Equal(0xBB3D, CRC.CalcCRC16(lData, 1, 9));
		}
	}
}
