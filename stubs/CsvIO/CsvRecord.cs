// Stand-in for the maker's CSV library ACT.Utilities.CsvIO, which can't be had here:
// only the members that the program calls, written from its callers.
using System.Collections;
using System.Collections.Generic;

namespace ACT.Utilities.CsvIO
{
    /// <summary>
    /// 区切り文字
    /// </summary>
    public enum Delimiter
    {
        Comma
    }

    /// <summary>
    /// 囲み文字
    /// </summary>
    public enum QuotationMark
    {
        Double
    }

    /// <summary>
    /// CSVの1レコード
    /// </summary>
    public class CsvRecord : IEnumerable<string>
    {
        private readonly List<string> values_;

        public CsvRecord(Delimiter delimiter, QuotationMark quotationMark, IEnumerable<string> values)
        {
            this.Delimiter = delimiter;
            this.QuotationMark = quotationMark;
            this.values_ = values == null ? new List<string>() : new List<string>(values);
        }

        public Delimiter Delimiter { get; }

        public QuotationMark QuotationMark { get; }

        public string this[int index] => this.values_[index];

        public void Add(string value) => this.values_.Add(value);

        public IEnumerator<string> GetEnumerator() => this.values_.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();

        internal static char ToChar(Delimiter delimiter) => ',';

        internal static char ToChar(QuotationMark quotationMark) => '"';
    }
}
