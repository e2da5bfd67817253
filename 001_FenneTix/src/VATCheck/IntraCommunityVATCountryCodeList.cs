/*
 * Lists the 27 two-letter VAT country prefixes of intra-community numbers, in upper case, with
 * Greece as EL.
 */
using System.Collections.Generic;

namespace FenneTix.VATCheck
{
    public static class IntraCommunityVATCountryCodeList
    {
        public static List<string> List = new List<string>
        {
            "AT", "BE", "BG", "CY", "CZ", "DE", "DK", "EE", "EL", "ES", "FI", "FR", "HR", "HU", "IE", "IT", "LT", "LU", "LV", "MT", "NL", "PL", "PT", "RO", "SE", "SI", "SK"
        };
    }


}
