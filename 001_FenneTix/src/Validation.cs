/*
 * Small checks for a web address, a date range and a count of decimal places.
 */
using System;

namespace FenneTix
{
    public static class Validation
    {
        public static bool ValidationFormatURL(string URL)
        {
            if (!URL.StartsWith("http://") && !URL.StartsWith("https://"))
            {
                URL = "http://" + URL;
            }
            return Uri.TryCreate(URL, UriKind.Absolute, out Uri uriResult)
            && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);
        }

        public static bool ValidationPeriode(DateTime DateDebut, DateTime DateFin)
        {
            if (DateDebut.CompareTo(DateFin) <= 0)
            {
                return true;
            }
            return false;
        }


        public static bool ValidationNombreDecimales(decimal d, int n)
        {
            // True when d has more than n decimals: for d = 1.234 and n = 2, 123.4 % 1 = 0.4.
            return (d * (decimal)Math.Pow(10, n) % 1) != 0;
        }
    }
}
