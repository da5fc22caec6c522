using System.Collections.Generic;

namespace DRANEBEX
{
    /// <summary>
    /// A list item that keeps its English value and shows its translation; as a comparer it
    /// orders items by the text shown.
    /// </summary>
    public class TranslationItemValue : IComparer<TranslationItemValue>
    {
        internal string English { get; private set; }

        public TranslationItemValue(string english)
        {
            English = english;
        }

        public override string ToString()
        {
            return (string)(trx)English;
        }

        public int Compare(TranslationItemValue x, TranslationItemValue y)
        {
            return string.Compare(x.ToString(), y.ToString());
        }
    }
}
