using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace LordaVel
{
	public static class CSVFormat
	{
		/// <summary>
		/// Reads the text resource at path as comma separated rows; a field in double quotes may
		/// hold commas, line breaks and doubled quotes. Empty lines are skipped. Null when the
		/// resource is missing.
		/// </summary>
		public static List<List<string>> ReadResources(string path)
		{
			TextAsset asset = Resources.Load<TextAsset>(path);
			if (asset == null)
			{
				Debug.LogError("Could not read " + path);
				return null;
			}

			string text = asset.text;
			var rows = new List<List<string>>();
			var row = new List<string>();
			var field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (quoted)
				{
					if (c != '"')
						field.Append(c);
					else if (i + 1 < text.Length && text[i + 1] == '"')
						field.Append(text[++i]);
					else
						quoted = false;
				}
				else if (c == '"')
					quoted = true;
				else if (c == ',')
				{
					row.Add(field.ToString());
					field.Length = 0;
				}
				else if (c == '\n' || c == '\r')
				{
					// "\r\n" ends the row at the '\r' and leaves an empty line, which is skipped.
					row.Add(field.ToString());
					field.Length = 0;
					if (row.Count > 1 || row[0].Length > 0)
						rows.Add(row);
					row = new List<string>();
				}
				else
					field.Append(c);
			}
			row.Add(field.ToString());
			if (row.Count > 1 || row[0].Length > 0)
				rows.Add(row);
			return rows;
		}
	}
}
