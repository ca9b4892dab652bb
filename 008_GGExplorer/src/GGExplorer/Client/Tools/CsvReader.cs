/*
 * Parses comma-separated text into a DataTable of strings, one row per line, with as many columns
 * as the longest line. Quotes keep commas inside a field, and the quote state restarts on every
 * line, so a field cannot span lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Data;

namespace GGExplorer.Client.Tools
{
	class CsvReader
	{
		internal static DataTable Read(StreamReader rd)
		{
			List<string[]> lines = new List<string[]>();
			int mc = 0;
			string line;
			while ((line = rd.ReadLine()) != null)
			{
				List<string> ln = new List<string>();
				string cur = "";
				bool quote = false;
				// Example: a,"b,c",x""y gives a | b,c | x"y. A quote followed by another quote
				// always becomes one literal quote, because that check runs before the toggle.
				for (int i = 0; i < line.Length; i++)
				{
					char c = line[i];
					if (c == '"')
					{
						if ((i + 1) < line.Length && line[i + 1] == '"')
						{
							cur += c;
							i++;
						}
						else
							quote = !quote;
					}
					else if (c == ',')
					{
						if (quote)
						    cur += c;
						else
						{
							ln.Add(cur);
							cur = "";
						}
					}
					else
						cur += c;
				}
				// An empty last field is dropped: a,, gives two fields, a and an empty one.
				if (cur.Length > 0)
					ln.Add(cur);

				lines.Add(ln.ToArray());
				if (ln.Count > mc)
					mc = ln.Count;
			}

			DataTable ret = new DataTable();
			// Columns are named by incrementing a char, A, B, C and on, continuing past Z with the
			// characters that follow it.
			char ch = 'A';
			for (int i = 0; i < mc; i++)
			{
				ret.Columns.Add(ch.ToString());
				ch++;
			}

			foreach (string[] l in lines)
			{
				DataRow rw = ret.NewRow();
				// Shorter lines leave their trailing cells as DBNull.
				for (int i = 0; i < l.Length; i++)
					rw[i] = l[i];
				ret.Rows.Add(rw);
			}

			ret.AcceptChanges();

			return ret;
		}
	}
}
