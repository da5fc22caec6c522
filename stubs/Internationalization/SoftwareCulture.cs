// Stand-in for Internationalization.SoftwareCulture (library not served): while it lives, the thread
// works in the software's own culture (en-US); Dispose gives the thread back its previous cultures.
using System;
using System.Globalization;
using System.Threading;

namespace Internationalization
{
    public class SoftwareCulture : IDisposable
    {
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

        public SoftwareCulture()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }
}
