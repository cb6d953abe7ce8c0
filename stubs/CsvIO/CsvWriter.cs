// Stand-in for the maker's CSV library ACT.Utilities.CsvIO, which can't be had here:
// only the members that the program calls, written from its callers.
using System;
using System.IO;
using System.Linq;

namespace ACT.Utilities.CsvIO
{
    /// <summary>
    /// CSVの書き込み
    /// </summary>
    public class CsvWriter : IDisposable
    {
        private readonly TextWriter writer_;

        public CsvWriter(TextWriter writer)
        {
            this.writer_ = writer;
        }

        /// <summary>
        /// 1レコードを1行に書き込みます。区切り文字、囲み文字、改行を含む値は囲みます。
        /// </summary>
        public void WriteRecord(CsvRecord record)
        {
            var delimiter = CsvRecord.ToChar(record.Delimiter);
            var quote = CsvRecord.ToChar(record.QuotationMark).ToString();
            this.writer_.WriteLine(string.Join(delimiter.ToString(), record.Select(value =>
                value.IndexOfAny(new[] {delimiter, quote[0], '\r', '\n'}) < 0
                    ? value
                    : quote + value.Replace(quote, quote + quote) + quote)));
        }

        public void Dispose() => this.writer_.Dispose();
    }
}
