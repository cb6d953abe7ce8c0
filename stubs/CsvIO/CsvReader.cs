// Stand-in for the maker's CSV library ACT.Utilities.CsvIO, which can't be had here:
// only the members that the program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ACT.Utilities.CsvIO
{
    /// <summary>
    /// CSVの読み込み
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader_;
        private readonly bool hasHeader_;
        private readonly Delimiter delimiter_;
        private readonly QuotationMark quotationMark_;

        public CsvReader(TextReader reader, bool hasHeader, Delimiter delimiter, QuotationMark quotationMark)
        {
            this.reader_ = reader;
            this.hasHeader_ = hasHeader;
            this.delimiter_ = delimiter;
            this.quotationMark_ = quotationMark;
        }

        /// <summary>
        /// 囲まれた値の中の二重の囲み文字を1文字にするか
        /// </summary>
        public bool RemoveEscapeDoubleQuotes { get; set; } = true;

        /// <summary>
        /// 残りの全レコードを読み込みます。空行は読み飛ばします。
        /// </summary>
        public CsvRecord[] ReadAllRecords()
        {
            var delimiter = CsvRecord.ToChar(this.delimiter_);
            var quote = CsvRecord.ToChar(this.quotationMark_);
            var records = new List<CsvRecord>();
            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            var empty = true;

            void EndRecord()
            {
                if (!empty)
                {
                    fields.Add(field.ToString());
                    records.Add(new CsvRecord(this.delimiter_, this.quotationMark_, fields));
                }

                fields.Clear();
                field.Clear();
                empty = true;
            }

            int c;
            while ((c = this.reader_.Read()) != -1)
            {
                var ch = (char) c;
                if (quoted)
                {
                    if (ch != quote)
                    {
                        field.Append(ch);
                    }
                    else if (this.reader_.Peek() == quote)
                    {
                        this.reader_.Read();
                        field.Append(quote);
                        if (!this.RemoveEscapeDoubleQuotes) field.Append(quote);
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && this.reader_.Peek() == '\n') this.reader_.Read();
                    EndRecord();
                    continue;
                }
                else if (ch == quote)
                {
                    quoted = true;
                }
                else if (ch == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(ch);
                }

                empty = false;
            }

            EndRecord();
            if (this.hasHeader_ && records.Count > 0) records.RemoveAt(0);
            return records.ToArray();
        }

        public void Dispose() => this.reader_.Dispose();
    }
}
