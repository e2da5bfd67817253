using SimulateurPP.Classes.Application;
using SimulateurPP.Fenetres.Simulation;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;
using FenneTix.Fenetres;
using static SimulateurPP.Tests.ApplicationTests;

namespace SimulateurPP.Tests
{
    /// <summary>
    /// Simulations: règle de calcul des cotisations sociales, enregistrement d'une simulation et de ses dépenses
    /// non admises par sa fenêtre, refus d'une année en double et d'une période de 13 mois
    /// </summary>
    [Collection("Base de données")]
    public class SimulationTests
    {
        /// <summary>Paramètres globaux des cotisations sociales</summary>
        private static void Parametres()
        {
            // Rewritten before each test because the database is shared and other tests change
            // these keys, such as the accessory minimum.
            var lParametres = new Dictionary<string, string>
            {
                [ApplicationParametreNom.CotiSocPrincipalMontant] = "3000",
                [ApplicationParametreNom.CotiSocPrincipalLimiteMax] = "20000",
                [ApplicationParametreNom.CotiSocPrincipalPourcentageApresLimiteMax] = "20",
                [ApplicationParametreNom.CotiSocAccessoireMontant] = "100",
                [ApplicationParametreNom.CotiSocAccessoireLimiteMin] = "2000",
                [ApplicationParametreNom.CotiSocAccessoireMontantAvantLimite] = "50",
                [ApplicationParametreNom.CotiSocAccessoirePourcentageApresLimiteMax] = "20",
                [ApplicationParametreNom.CotiSocConjointMontant] = "1000",
                [ApplicationParametreNom.CotiSocConjointLimiteMax] = "10000",
                [ApplicationParametreNom.CotiSocConjointPourcentageApresLimiteMax] = "10",
                [ApplicationParametreNom.CotiSocPensionneLimiteMin] = "5000",
                [ApplicationParametreNom.CotiSocPensionneLimiteMax] = "8000",
                [ApplicationParametreNom.CotiSocPensionnePourcentageApresLimiteMax] = "15",
                [ApplicationParametreNom.CotiSocMontantMaxAnnuel] = "20000",
            };
            foreach (var lParametre in lParametres)
                Assert.True(SessionSimulateurPP.SauvegardeParametreApplication(lParametre.Key, lParametre.Value));
        }

        /// <summary>
        /// Revenu de la période = bénéfice − 2000 − 1000 + 500 + DNA (1000 à 50 % + 2000 à 25 % = 1000), soit bénéfice − 1500
        /// </summary>
        [Theory]
        [InlineData(EnumCotisationSocialeType.IndependantTitrePrincipal, 30000, 12, 4700)]   // 3000 + 20 % × (28500 − 20000)
        [InlineData(EnumCotisationSocialeType.IndependantTitrePrincipal, 11500, 12, 3000)]   // sous la limite max
        [InlineData(EnumCotisationSocialeType.IndependantTitrePrincipal, 30000, 6, 5200)]    // 57000 l'an: 10400 × 6 / 12
        [InlineData(EnumCotisationSocialeType.IndependantTitrePrincipal, 30000, 7, 5116.67)] // arrondi à 2 décimales
        [InlineData(EnumCotisationSocialeType.IndependantTitrePrincipal, 151500, 12, 20000)] // plafond annuel
        [InlineData(EnumCotisationSocialeType.IndependantTitreAccessoire, 30000, 12, 5400)]  // 100 + 20 % × (28500 − 2000)
        [InlineData(EnumCotisationSocialeType.IndependantTitreAccessoire, 3000, 12, 50)]     // sous la limite min
        [InlineData(EnumCotisationSocialeType.ConjointAidant, 30000, 12, 2850)]              // 1000 + 10 % × (28500 − 10000)
        [InlineData(EnumCotisationSocialeType.PensionneActiviteAutorisee, 30000, 12, 3075)]  // 15 % × (28500 − 8000)
        [InlineData(EnumCotisationSocialeType.PensionneActiviteAutorisee, 5500, 12, 0)]      // sous la limite min
        [InlineData(EnumCotisationSocialeType.PensionneActiviteAutorisee, 8000, 12, 0)]      // entre les deux limites
        public void Regle_ParType(EnumCotisationSocialeType type, double benefice, int mois, double attendu)
        {
            Parametres();
            var lSimulation = new Simulation { Benefice = (decimal)benefice, PeriodeDuree = mois, Amortissements = 2000, InvestissementDeductions = 1000, VariationStock = 500 };
            // The rates exist in memory only: 1000 × 50 % + 2000 × 25 % = 1000 added to the
            // revenue.
            lSimulation.DepensesNonAdmises.Add(new DepenseNonAdmise { Montant = 1000, Taux = new DepenseNonAdmiseTaux { Taux = 50 } });
            lSimulation.DepensesNonAdmises.Add(new DepenseNonAdmise { Montant = 2000, Taux = new DepenseNonAdmiseTaux { Taux = 25 } });

            // Attributes cannot hold decimal, hence the double parameters cast here. 5116.67
            // converts to exactly two decimals.
            Assert.Equal((decimal)attendu, FenSimulation.CalculCotiSocCalcule(lSimulation, (int)type));
        }

        private static DepenseNonAdmiseTaux Taux(SimulateurPPContexte contexte, decimal taux)
        {
            // Reuses an existing rate row because the same rate cannot be stored twice. A new rate
            // is created as active.
            return contexte.DepenseNonAdmiseTaux.FirstOrDefault(x => x.Taux == taux) ?? new DepenseNonAdmiseTaux { Taux = taux, Actif = true };
        }

        private static void Enregistrer(FenSimulation fenetre)
        {
            RadButton lEnregistrer = Champ<RadButton>(fenetre, "btnEnregistrer");
            // Focus moves to the button first, as with a user click, so the last edited box loses
            // focus before the save.
            lEnregistrer.Focus();
            lEnregistrer.PerformClick();
        }

        [Fact]
        public void Enregistrement_AvecDepensesPuisDoublonEt13Mois()
        {
            Parametres();
            var lDossier = new Dossier { Nom = "Dossier " + Guid.NewGuid().ToString("N"), CotisationSocialeTypeID = (int)EnumCotisationSocialeType.IndependantTitrePrincipal, Actif = true };
            // CotiSocPaye is expected to be the sum of the three payments: 1000 + 1000 + 500 =
            // 2500.
            var lSimulation = new Simulation { Dossier = lDossier, Annee = 2025, PeriodeDuree = 12, Benefice = 30000, Amortissements = 2000, InvestissementDeductions = 1000, VariationStock = 500, CotiSocPayeTR1 = 1000, CotiSocPayeTR2 = 1000, CotiSocPayeTR3 = 500 };
            using (var lDb = new SimulateurPPContexte())
            {
                lSimulation.DepensesNonAdmises.Add(new DepenseNonAdmise { Montant = 1000, Taux = Taux(lDb, 50) });
                lSimulation.DepensesNonAdmises.Add(new DepenseNonAdmise { Montant = 2000, Taux = Taux(lDb, 25) });
                lDb.Simulation.Add(lSimulation);
                Assert.True(lDb.Sauvegarde());
            }

            // Le bénéfice puis le type changés dans la fenêtre: la cotisation est recalculée avec les dépenses relues
            using (var lFen = new FenSimulation(lSimulation.ID, FenêtreModeOuverture.Modification))
            {
                lFen.Show();
                RadMaskedEditBox lBenefice = Champ<RadMaskedEditBox>(lFen, "txtBenefice");
                lBenefice.Focus();
                lBenefice.Text = "40000.00";
                RadDropDownList lType = Champ<RadDropDownList>(lFen, "ddlCotisationType");
                // Focus leaves the profit box, and the label already shows the amount for 40000:
                // 40000 − 1500 = 38500.
                lType.Focus();
                RadLabel lCotisation = Champ<RadLabel>(lFen, "lblCotiSocCalculeValeur");
                Assert.Equal("6,700.00 EUR", lCotisation.Text);   // 3000 + 20 % × (38500 − 20000)
                // Le type seul changé: la cotisation est recalculée au titre accessoire
                lType.SelectedValue = (int)EnumCotisationSocialeType.IndependantTitreAccessoire;
                // 100 + 20 % × (38500 − 2000) = 7400.
                Assert.Equal("7,400.00 EUR", lCotisation.Text);
                Enregistrer(lFen);
                Assert.Equal(DialogResult.OK, lFen.DialogResult);
            }
            using (var lDb = new SimulateurPPContexte())
            {
                Simulation lRelue = lDb.Simulation.Single(x => x.ID == lSimulation.ID);
                Assert.Equal(40000m, lRelue.Benefice);
                Assert.Equal((int)EnumCotisationSocialeType.IndependantTitreAccessoire, lRelue.CotisationSocialeTypeID);
                Assert.Equal(7400m, lRelue.CotiSocCalcule);   // 100 + 20 % × (38500 − 2000)
                Assert.Equal(2500m, lRelue.CotiSocPaye);
                // The two expenses read back by the window are each saved once, with none lost or
                // copied.
                Assert.Equal(2, lDb.DepenseNonAdmise.Count(x => x.SimulationID == lSimulation.ID));
            }

            // Même dossier, même année et 13 mois: refusé, rien n'est enregistré
            using (var lFen = new FenSimulation(lDossier.ID))
            {
                lFen.Show();
                // A new simulation for the same dossier: year 2025 is already taken and 13 months
                // is out of range. Both errors are reported at once.
                Champ<RadMaskedEditBox>(lFen, "txtAnnee").Focus();
                Champ<RadMaskedEditBox>(lFen, "txtAnnee").Text = "2025";
                Champ<RadMaskedEditBox>(lFen, "txtPeriodeDuree").Focus();
                Champ<RadMaskedEditBox>(lFen, "txtPeriodeDuree").Text = "13";
                Enregistrer(lFen);
                Assert.Equal(DialogResult.None, lFen.DialogResult);
                ErrorProvider lErreurs = Champ<ErrorProvider>(lFen, "FenModeleErrorProvider");
                Assert.Contains("unique", lErreurs.GetError(Champ<RadMaskedEditBox>(lFen, "txtAnnee")));
                Assert.Contains("entre 1 et 12", lErreurs.GetError(Champ<RadMaskedEditBox>(lFen, "txtPeriodeDuree")));
            }
            using (var lDb = new SimulateurPPContexte())
            {
                // Only the first simulation exists.
                Assert.Equal(1, lDb.Simulation.Count(x => x.DossierID == lDossier.ID));
            }
        }
    }
}
