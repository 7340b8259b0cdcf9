// EvsaTo.Text.CSVReader: reads a comma (or tab) separated file a record at a time. Fields may be
// quoted with "; a quote inside a quoted field is written twice, and a quoted field may hold line
// breaks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EvsaTo.Text
{
	public class CSVReader : IDisposable
	{
		private readonly StreamReader FReader;
		private string FCurrentLine;
		private bool FHeaderSkipped;

		/// <summary>Opens the file; throws where it cannot be opened.</summary>
		public CSVReader(string FileName)
		{
			FReader = new StreamReader(FileName, Encoding.Default, true);
		}

		/// <summary>Fields are separated by tabs instead of commas.</summary>
		public bool TabDelimiter { get; set; }

		/// <summary>The first record is a header: GetCSVLine skips it.</summary>
		public bool HasHeader { get; set; }

		/// <summary>The text of the record GetCSVLine read last.</summary>
		public string GetCurrentLine()
		{
			return FCurrentLine;
		}

		/// <summary>The fields of the next record; an empty array for a blank line, null at the end of
		/// the file, where the file is closed (its callers never close it, and the suburb list is
		/// written back to the file it was read from).</summary>
		public string[] GetCSVLine()
		{
			if (HasHeader && !FHeaderSkipped)
			{
				FHeaderSkipped = true;
				if (ReadRecord() == null)
					return null;
			}
			return ReadRecord();
		}

		private string[] ReadRecord()
		{
			string line = FReader.ReadLine();
			FCurrentLine = line;
			if (line == null)
			{
				FReader.Close();
				return null;
			}
			if (line.Length == 0)
				return new string[0];
			char delimiter = TabDelimiter ? '\t' : ',';
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			int i = 0;
			while (true)
			{
				if (i == line.Length)
				{
					if (!quoted)
						break;
					// A quoted field goes on over the line break.
					string next = FReader.ReadLine();
					if (next == null)
						break;
					FCurrentLine += Environment.NewLine + next;
					field.Append(Environment.NewLine);
					line = next;
					i = 0;
					continue;
				}
				char c = line[i++];
				if (quoted)
				{
					if (c != '"')
						field.Append(c);
					else if (i < line.Length && line[i] == '"')
					{
						field.Append('"');
						i++;
					}
					else
						quoted = false;
				}
				else if (c == '"')
					quoted = true;
				else if (c == delimiter)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
					field.Append(c);
			}
			fields.Add(field.ToString());
			return fields.ToArray();
		}

		public void Dispose()
		{
			FReader.Dispose();
		}
	}
}
