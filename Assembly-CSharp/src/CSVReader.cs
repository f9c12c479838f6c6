using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Reads a CSV table from a Resources text asset. The header row gives the keys; each later row
/// becomes one dictionary, counted from 0. Quoted cells may hold commas, newlines and "" quotes.
/// </summary>
public class CSVReader
{
    public static List<Dictionary<string, object>> Read(string file)
    {
        var list = new List<Dictionary<string, object>>();
        TextAsset data = Resources.Load<TextAsset>(file);
        List<List<string>> lines = Split(data.text);
        if (lines.Count == 0)
            return list;

        List<string> header = lines[0];
        for (int i = 1; i < lines.Count; i++)
        {
            // A blank line (such as the one after the last newline) is not a row.
            if (lines[i].Count == 1 && lines[i][0] == "")
                continue;

            var entry = new Dictionary<string, object>();
            for (int j = 0; j < header.Count; j++)
            {
                entry[header[j]] = j < lines[i].Count ? lines[i][j] : "";
            }
            list.Add(entry);
        }
        return list;
    }

    static List<List<string>> Split(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var cell = new StringBuilder();
        bool quoted = false;

        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"')
                    cell.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else
                    quoted = false;
            }
            else if (c == '"')
                quoted = true;
            else if (c == ',')
            {
                row.Add(cell.ToString());
                cell.Length = 0;
            }
            else if (c == '\n')
            {
                row.Add(cell.ToString());
                cell.Length = 0;
                rows.Add(row);
                row = new List<string>();
            }
            else if (c != '\r')
                cell.Append(c);
        }

        if (cell.Length > 0 || row.Count > 0)
        {
            row.Add(cell.ToString());
            rows.Add(row);
        }
        return rows;
    }
}
