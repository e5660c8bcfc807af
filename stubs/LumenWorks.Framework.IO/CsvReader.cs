// A small replacement for LumenWorks.Framework.IO.Csv (Fast CSV Reader), which can't be had: only the
// members the customer import calls (WeldeLio CsvImport.cs). Fields split on the given delimiter, double
// quotes around a field (a doubled quote inside stands for one; a quoted field may span lines),
// spaces around an unquoted field trimmed, empty lines skipped. The first record fixes the field count.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>What a record with fewer fields than the first one gives for the missing ones.</summary>
    public enum MissingFieldAction
    {
        ReplaceByNull
    }

    public class CsvReader : IDisposable
    {
        private const char Quote = '"';
        private readonly char Delimiter;
        private TextReader reader;
        private readonly bool hasHeaders;
        private string[] headers = new string[0];
        private List<string> first, current;
        private int fieldCount = -1;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            Delimiter = delimiter;
        }

        public MissingFieldAction MissingFieldAction { get; set; }

        /// <summary>The number of fields of the first record (read on first use).</summary>
        public int FieldCount
        {
            get { Initialize(); return fieldCount; }
        }

        /// <summary>The header names when the file has a header line; otherwise an empty array.</summary>
        public string[] GetFieldHeaders()
        {
            Initialize();
            return (string[]) headers.Clone();
        }

        /// <summary>Moves to the next record; false at the end of the file.</summary>
        public bool ReadNextRecord()
        {
            Initialize();
            if (first != null)
            {
                current = first;
                first = null;
            }
            else
                current = ReadRecord();
            return current != null;
        }

        /// <summary>Field i of the current record; a missing field is null.</summary>
        public string this[int field]
        {
            get
            {
                if (current == null)
                    throw new InvalidOperationException("No current record.");
                if (field < 0 || field >= fieldCount)
                    throw new ArgumentOutOfRangeException("field");
                return field < current.Count ? current[field] : null;
            }
        }

        public void Dispose()
        {
            if (reader != null)
                reader.Dispose();
            reader = null;
        }

        private void Initialize()
        {
            if (fieldCount >= 0)
                return;
            if (reader == null)
                throw new ObjectDisposedException("CsvReader");
            first = ReadRecord();
            fieldCount = first == null ? 0 : first.Count;
            if (hasHeaders && first != null)
            {
                headers = first.ToArray();
                first = null;
            }
        }

        private List<string> ReadRecord()
        {
            string line;
            do
            {
                line = reader.ReadLine();
                if (line == null)
                    return null;
            } while (line.Trim().Length == 0);

            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (true)
            {
                while (i < line.Length && line[i] == ' ' && Delimiter != ' ') i++;
                if (i < line.Length && line[i] == Quote)
                {
                    i++;
                    while (true)
                    {
                        if (i >= line.Length)
                        {
                            line = reader.ReadLine();
                            if (line == null)
                                throw new FormatException("Quoted field not closed at the end of the file.");
                            sb.Append('\n');
                            i = 0;
                        }
                        else if (line[i] == Quote)
                        {
                            if (i + 1 < line.Length && line[i + 1] == Quote) { sb.Append(Quote); i += 2; }
                            else { i++; break; }
                        }
                        else
                            sb.Append(line[i++]);
                    }
                    while (i < line.Length && line[i] != Delimiter) i++;
                    fields.Add(sb.ToString());
                }
                else
                {
                    int end = line.IndexOf(Delimiter, i);
                    if (end < 0) end = line.Length;
                    fields.Add(line.Substring(i, end - i).Trim());
                    i = end;
                }
                sb.Length = 0;
                if (i >= line.Length)
                    return fields;
                i++;
            }
        }
    }
}
