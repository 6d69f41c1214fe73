using System;
using System.Globalization;
using System.Threading;

namespace telvoVia.Tests
{
    // Runs a test body under a culture whose decimal separator is a comma, to show that what the
    // project file holds does not depend on the machine's culture.
    internal static class CommaCulture
    {
        internal static void Run(Action body)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                body();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
