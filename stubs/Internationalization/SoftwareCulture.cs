// Stands in for the maker's Internationalization.SoftwareCulture: while it lives, the thread reads and
// writes numbers and dates in one fixed culture (files then read back the same on any machine);
// Dispose gives the thread its own culture back.
using System;
using System.Globalization;
using System.Threading;

namespace Internationalization
{
    public class SoftwareCulture : IDisposable
    {
        private readonly CultureInfo previous;

        public SoftwareCulture()
        {
            previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = previous;
        }
    }
}
