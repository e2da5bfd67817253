/*
 * Carries the requesting trader's name, street, postcode, city, country code and VAT number into
 * ViesVatCheck.InitTraderInfo, which copies each field.
 */
namespace FenneTix.VATCheck
{
    public class ViesVatCheckOwnerData
    {
        public ViesVatCheckOwnerData(string ownerName, string ownerAddressStreet, string ownerAddressZipCode, string ownerAddressCity, string ownerAddressCountryCode, string ownerVatNumber)
        {
            // The constructor overwrites every property initializer, so a null argument leaves
            // that property null rather than empty, and the empty defaults never survive
            // construction.
            OwnerName = ownerName;
            OwnerAddressStreet = ownerAddressStreet;
            OwnerAddressZipCode = ownerAddressZipCode;
            OwnerAddressCity = ownerAddressCity;
            OwnerAddressCountryCode = ownerAddressCountryCode;
            OwnerVatNumber = ownerVatNumber;
        }

        public string OwnerName { get; set; } = "";
        public string OwnerAddressStreet { get; set; } = "";
        public string OwnerAddressZipCode { get; set; } = "";
        public string OwnerAddressCity { get; set; } = "";
        public string OwnerAddressCountryCode { get; set; } = "";
        public string OwnerVatNumber { get; set; } = "";
    }

}
