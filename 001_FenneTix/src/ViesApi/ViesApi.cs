using FenneTix.Erreur;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneTix.ViesApi
{
    /// <summary>
    /// Checks a VAT number against the VIES REST service. The client number is split into prefix
    /// and rest at construction, and the requester details come from InitTraderInfo.
    /// </summary>
    public class ViesApi
    {
        /// <summary>
        /// Adresse de base du service VIES REST (modifiable par l'appelant).
        /// </summary>
        public static string BaseUrl = "https://ec.europa.eu/taxation_customs/vies/rest-api/";

        /// <summary>
        /// Static, unlike the other fields: InitTraderInfo on any instance changes it for every
        /// instance and for the static IsNationalVAT.
        /// </summary>
        private static string _TraderCountryCode;
        private string _TraderVatNumber;

        private string _ClientCountryCode;
        private string _ClientVatNumber;

        /// <summary>
        /// Classe contenant les valeurs retournées par l'API vies.
        /// Permettra de récupérer toutes les valeurs retournées par l'appel de l'API vies.
        /// </summary>
        public class ViesOutput
        {
            /// <summary>
            /// Overwritten after deserialization with the country code that was queried.
            /// </summary>
            public string traderCountryCode { get; set; }
            public bool isValid { get; set; }
            public string requestDate { get; set; }
            public string userError { get; set; }
            public string name { get; set; }
            public string address { get; set; }
            public string requestIdentifier { get; set; }
            public string originalVatNumber { get; set; }
            public string vatNumber { get; set; }

            public class ViesApproximate
            {
                public string name { get; set; }
                public string street { get; set; }
                public string postalCode { get; set; }
                public string city { get; set; }
                public string companyType { get; set; }
                public string matchName { get; set; }
                public string matchStreet { get; set; }
                public string matchPostalCode { get; set; }
                public string matchCity { get; set; }
                public string matchCompanyType { get; set; }
            }
        }

        /// <summary>
        /// A number shorter than two characters leaves both client parts null. The parameterless
        /// ValidationNumeroTvaVIES then reports the missing VAT number.
        /// </summary>
        public ViesApi(string numeroTva)
        {
            InitClientInfo(numeroTva);
        }

        /// <summary>
        /// Initie les informations du trader, soit les informations de la personne effectuant l'appel de l'application
        /// </summary>
        /// <param name="ownerAddressCountryCode">Code pays à 2 lettre du commercant qui effectue la demande de vérification.</param>
        /// <param name="ownerVatNumber">Numéro de tva complet du commercant sans le code pays</param>
        public void InitTraderInfo(string ownerAddressCountryCode, string ownerVatNumber)
        {
            // The country code goes into a static field, so the last call wins for all instances;
            // the VAT number stays per instance.
            _TraderCountryCode = ownerAddressCountryCode;
            _TraderVatNumber = ownerVatNumber;
        }

        public string ClientCountryCode
        {
            get { return _ClientCountryCode; }
        }
        public string ClientVatNumber
        {
            get { return _ClientVatNumber; }
        }

        private void InitClientInfo(string numeroTva)
        {
            // A null number throws NullReferenceException here.
            if (numeroTva.Length > 1)
            {
                _ClientCountryCode = numeroTva.Substring(0, 2);
                _ClientVatNumber = numeroTva.Substring(2);
            }
        }

        /// <summary>
        /// Validation du numéro de TVA via le service VIES, utilise les valeurs client.
        /// </summary>
        /// <returns></returns>
        public ApplicationMessageResult<ViesOutput> ValidationNumeroTvaVIES()
        {
           return ValidationNumeroTvaVIES(_ClientCountryCode, _ClientVatNumber);
        }

        /// <summary>
        /// Validation du numéro de TVA via le service VIES, utilise les valeurs passées en paramétres.
        /// Les informations du trader sont transmises si elles sont renseignées.
        /// </summary>
        /// <param name="codePays">Code pays pour numéro de TVA intracommunautaire ou de taxes selon service vies</param>
        /// <param name="tva">Numéro de TVA Complet</param>
        /// <returns></returns>
        public ApplicationMessageResult<ViesOutput> ValidationNumeroTvaVIES(string codePays, string tva)
        {
            // A missing input gives an error, and no request is sent. A successful call sets
            // Resultat, adding an error when VIES reports the number invalid. A failed call adds
            // only a warning and leaves Resultat unset.
            ApplicationMessageResult<ViesOutput> result = new ApplicationMessageResult<ViesOutput>();

            // The number is checked before the country code, so with both empty only the number
            // message is reported.
            if (string.IsNullOrEmpty(tva))
            {
                result.Messages.AddError("Numéro de TVA non rempli", "Contrôle numéro de TVA", "");
                return result;
            }
            if (string.IsNullOrEmpty(codePays))
            {
                result.Messages.AddError("Code pays non rempli", "Contrôle numéro de TVA", "");
                return result;
            }

            var request = new RestRequest
            {
                Method = Method.Get,
                RequestFormat = DataFormat.Json
            };

            // The number goes in without its country prefix: codePays "BE" and tva "123" request
            // .../ms/BE/vat/123.
            var url = BaseUrl + "ms/" + codePays + "/vat/" + tva;
            // Requester parameters are added only when both trader values are non-blank; otherwise
            // the check is sent without them.
            if (!string.IsNullOrWhiteSpace(_TraderCountryCode) && !string.IsNullOrWhiteSpace(_TraderVatNumber))
            {
                url = url + "?requesterMemberStateCode=" + _TraderCountryCode + "&requesterNumber=" + _TraderVatNumber;
            }

            // A new client is built per call with the full URL as its base, and the request
            // carries no resource path; it is disposed when the call returns.
            using var client = new RestClient(url);

            // Execute is synchronous and reports transport failures through ResponseStatus and
            // ErrorMessage instead of throwing.
            RestResponse response = client.Execute(request);

            // IsSuccessful also needs a 2xx status code; any other status takes the warning
            // branch.
            if (response.ResponseStatus == ResponseStatus.Completed && response.IsSuccessful)
            {
                // Malformed JSON makes DeserializeObject throw, and nothing here catches it.
                var rObj = JsonConvert.DeserializeObject<ViesOutput>(response.Content);
                if (rObj != null)
                {
                    rObj.traderCountryCode = codePays;

                    // An invalid number still sets Resultat, alongside the error.
                    if (!rObj.isValid)
                    {
                        result.Messages.AddError("Numéro de TVA invalide: " + tva, "Contrôle numéro de TVA", "");
                    }

                    result.Resultat = rObj;
                }
            }
            else
            {
                // Reported as a warning, not an error, and Resultat stays unset; this is how a
                // failed check differs from an invalid number.
                result.Messages.AddWarning("Erreur lors de l'appel au service VIES: " + response.ErrorMessage, "Contrôle numéro de TVA", "");
            }

            return result;
        }

        #region Test Method
        /// <summary>
        /// Teste si le numéro de TVA est un code intra-communautaire valide selon liste des numéro de TVA liste dans la classe IntraCommunityVATCountryCodeList.
        /// </summary>
        /// <returns></returns>
        public bool IsIntraCommunityVAT()
        {
            return IsIntraCommunityVAT(_ClientCountryCode);
        }

        /// <summary>
        /// Teste si le numéro de taxe est un code intra-communautaire valide selon liste des numéro de TVA liste dans la classe IntraCommunityVATCountryCodeList.
        /// </summary>
        /// <param name="codePays">Code pays à 2 lettres du numéro de TVA</param>
        /// <returns>True si code intra communautaire, False si ce n'est pas le cas</returns>
        public static bool IsIntraCommunityVAT(string codePays)
        {
            bool result = false;
            // A null code throws. The name resolves to the nested IntraCommunityVATCountryCodeList
            // below, not the one in FenneTix.VATCheck; both hold the same codes, Greece as EL.
            if (IntraCommunityVATCountryCodeList.List.Contains(codePays.ToUpper()))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Teste si le numéro de TVA est un code national en comparant le code TVA du client et le code TVA saisie dans les paramètre de l'appli.
        /// </summary>
        /// <returns>True si numéro correspond, false si ce n'est pas le cas.</returns>
        public bool IsNationalVAT()
        {
            return IsNationalVAT(_ClientCountryCode);
        }

        /// <summary>
        /// Teste si le numéro de TVA est un code national en comparant le code TVA du client et le code TVA saisie dans les paramètre de l'appli.
        /// </summary>
        /// <returns>True si numéro correspond, false si ce n'est pas le cas.</returns>
        public static bool IsNationalVAT(string codePays)
        {
            // InitTraderInfo must have run on some instance first; while the static code is null,
            // ToUpper throws NullReferenceException.
            return _TraderCountryCode.ToUpper() == codePays.ToUpper() ? true : false;
        }

        /// <summary>
        /// Nested list used by the IsIntraCommunityVAT methods of this class.
        /// </summary>
        public static class IntraCommunityVATCountryCodeList
        {
            public static List<string> List = new List<string>
            {
                "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "EL", "HU", "IE", "IT", "LV", "LT", "LU", "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE"
            };
        }

        #endregion Test Method
    }
}
