using FenneTix.VATCheck;
using Vies = FenneTix.ViesApi.ViesApi;

namespace FenneTix.Tests
{
    /// <summary>
    /// ViesApi contre le serveur VIES de remplacement (stubs/servers/vies_server.py, démarré par .ci/run).
    /// </summary>
    public class ViesApiTests
    {
        public ViesApiTests()
        {
            // xUnit creates a new instance per test, so this resets the static BaseUrl after the
            // test that points it at an unreachable port.
            Vies.BaseUrl = "http://127.0.0.1:5082/";
        }

        [Fact]
        public void Numero_valide_avec_et_sans_demandeur()
        {
            // Without requester data requestIdentifier is empty. After InitTraderInfo the service
            // returns one.
            var lResultat = new Vies("BE0202239951").ValidationNumeroTvaVIES();
            Assert.Empty(lResultat.Messages);
            Assert.True(lResultat.Resultat.isValid);
            Assert.Equal("SA PROXIMUS", lResultat.Resultat.name);
            Assert.Equal("BE", lResultat.Resultat.traderCountryCode);
            Assert.Equal("", lResultat.Resultat.requestIdentifier);

            var lVies = new Vies("FR40303265045");
            lVies.InitTraderInfo("BE", "0403170701");
            lResultat = lVies.ValidationNumeroTvaVIES();
            Assert.True(lResultat.Resultat.isValid);
            Assert.StartsWith("WAPI", lResultat.Resultat.requestIdentifier);
        }

        [Fact]
        public void Numero_invalide_donne_une_erreur_et_le_resultat()
        {
            // An invalid number gives an error message and still fills the result. vatNumber comes
            // back without the country prefix.
            var lResultat = new Vies("BE0999999999").ValidationNumeroTvaVIES();
            Assert.True(lResultat.Messages.HasError);
            Assert.Equal("Numéro de TVA invalide: 0999999999", lResultat.Messages.Single().Text);
            Assert.False(lResultat.Resultat.isValid);
            Assert.Equal("0999999999", lResultat.Resultat.vatNumber);
        }

        [Fact]
        public void Pays_ou_numero_manquant()
        {
            // A one-character number yields no country code. The number check comes before the
            // country check.
            var lVies = new Vies("B");
            Assert.Null(lVies.ClientCountryCode);
            Assert.Equal("Numéro de TVA non rempli", lVies.ValidationNumeroTvaVIES().Messages.Single().Text);
            Assert.Equal("Numéro de TVA non rempli", lVies.ValidationNumeroTvaVIES("", "").Messages.Single().Text);
            Assert.Equal("Code pays non rempli", lVies.ValidationNumeroTvaVIES("", "0202239951").Messages.Single().Text);
        }

        [Fact]
        public void Service_indisponible_donne_un_avertissement()
        {
            // A network failure gives a warning, not an error, and leaves requestDate null.
            Vies.BaseUrl = "http://127.0.0.1:1/";
            var lResultat = new Vies("BE0202239951").ValidationNumeroTvaVIES();
            Assert.True(lResultat.Messages.HasWarning);
            Assert.False(lResultat.Messages.HasError);
            Assert.StartsWith("Erreur lors de l'appel au service VIES", lResultat.Messages.Single().Text);
            Assert.Null(lResultat.Resultat.requestDate);
        }

        [Fact]
        public void Listes_intracommunautaires_et_tva_nationale()
        {
            // Les deux listes donnent les mêmes codes : la Grèce est EL (préfixe de TVA), la Lituanie LT.
            Assert.True(Vies.IsIntraCommunityVAT("el"));
            Assert.False(Vies.IsIntraCommunityVAT("GR"));
            Assert.True(new ViesVatCheck("el123").IsIntraCommunityVAT());
            Assert.False(new ViesVatCheck("GR123").IsIntraCommunityVAT());
            Assert.True(Vies.IsIntraCommunityVAT("LT"));
            Assert.True(new ViesVatCheck("LT123").IsIntraCommunityVAT());
            Assert.False(new ViesVatCheck("CH123").IsIntraCommunityVAT());
            Assert.True(new Vies("FR123").IsIntraCommunityVAT());

            // Le commerçant est belge par défaut dans ViesVatCheck, jusqu'à InitTraderInfo.
            var lCheck = new ViesVatCheck("be0202239951");
            Assert.True(lCheck.IsNationalVAT());
            lCheck.InitTraderInfo(new ViesVatCheckOwnerData("Exemple", "Rue", "75002", "Paris", "FR", "40303265045"));
            Assert.False(lCheck.IsNationalVAT());

            var lVies = new Vies("LU20260743");
            // The national check compares client and trader countries regardless of case.
            lVies.InitTraderInfo("lu", "1");
            Assert.True(lVies.IsNationalVAT());
            Assert.False(Vies.IsNationalVAT("BE"));
        }
    }
}
