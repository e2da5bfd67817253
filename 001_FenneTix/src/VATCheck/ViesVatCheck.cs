using System;
using System.Collections.Generic;
using System.Linq;


namespace FenneTix.VATCheck
{
    /// <summary>
    /// Splits a VAT number into its two-letter prefix and the rest. The prefix is then compared
    /// with the intra-community list and with the trader's country.
    /// </summary>
    public class ViesVatCheck
    {
        private string _codePays = "";
        private string _numeroTVA = "";
        private string _tvaOriginal = "";

        private string _TraderName = "";
        private string _TraderStreet = "";
        private string _TraderPostCode = "";
        private string _TraderCity = "";
        private string _TraderCountryCode = "";
        private string _TraderVatNumber = "";

        public ViesVatCheck(string numeroTVA)
        {
            _tvaOriginal = numeroTVA;

            _codePays = "";
            _numeroTVA = "";

            // Text of fewer than two characters leaves both parts empty; "BE123" gives "BE" and
            // "123". The prefix is taken as typed, without trimming or case change.
            if (numeroTVA.Length > 1)
            {
                _codePays = numeroTVA.Substring(0, 2);
                _numeroTVA = numeroTVA.Substring(2);
            }

            //Dans le cadre d'une application pour le Tourisme
            //le numéro de TVA du propriétaire qui est le trader est BE
            _TraderCountryCode = "BE";
        }

        /// <summary>
        /// Méthode pour initier les valeurs relatives au trader qui fait la demande de réponse du service VIES
        /// </summary>
        /// <param name="TraderInfo">Object Trader constituer de 6 champs</param>
        public void InitTraderInfo(ViesVatCheckOwnerData TraderInfo)
        {
            // Replaces the "BE" trader country set in the constructor.
            _TraderName = TraderInfo.OwnerName;
            _TraderStreet = TraderInfo.OwnerAddressStreet;
            _TraderPostCode = TraderInfo.OwnerAddressZipCode;
            _TraderCity = TraderInfo.OwnerAddressCity;
            _TraderCountryCode = TraderInfo.OwnerAddressCountryCode; //Code pays ISO à 2 lettres (BE pour Belgique)
            _TraderVatNumber = TraderInfo.OwnerVatNumber; // Numéro de TVA SANS le code pays en début de chaîne
        }

        #region Test Method

        /// <summary>
        /// Test s'il s'agit d'un code pays de TVA intra communautaire.
        /// </summary>
        /// <returns>True si code intra communautaire, False si ce n'est pas le cas</returns>
        public bool IsIntraCommunityVAT()
        {
            bool result = false;
            // Upper-cased, so a lower-case prefix such as "be" still matches.
            if (IntraCommunityVATCountryCodeList.List.Contains(_codePays.ToUpper()) )
            {
                result = true;
            }

            return result;
        }

        public bool IsNationalVAT()
        {
            // Case-insensitive. An empty or one-character VAT number never matches unless the
            // trader country code is empty too.
            return _TraderCountryCode.ToUpper() == _codePays.ToUpper() ? true : false;
        }

        #endregion Test Method
    }
}
