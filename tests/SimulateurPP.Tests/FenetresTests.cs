using System.Reflection;
using FenneTix.Fenetres;
using SimulateurPP.Fenetres.Dossier;
using SimulateurPP.Fenetres.General;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;
using static SimulateurPP.Tests.ApplicationTests;

namespace SimulateurPP.Tests
{
    /// <summary>
    /// Taux de DNA et dossiers: validation et sauvegarde des fenêtres de saisie, filtre des dossiers actifs
    /// </summary>
    [Collection("Base de données")]
    public class FenetresTests
    {
        /// <summary>Saisie d'un taux puis touche Entrée; rend l'erreur affichée à côté du taux</summary>
        private static string SaisieTaux(FenTauxDNA fenetre, string taux)
        {
            // These string names must match the control names in the window.
            RadMaskedEditBox lTxt = Champ<RadMaskedEditBox>(fenetre, "txtTaux");
            lTxt.Focus();
            lTxt.Text = taux;
            // The private handler is called directly by reflection because setting Text alone does
            // not press Enter. Its name must match the method in the window.
            typeof(FenTauxDNA).GetMethod("txtTaux_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { lTxt, new KeyEventArgs(Keys.Enter) });
            return Champ<ErrorProvider>(fenetre, "FenModeleErrorProvider").GetError(lTxt);
        }

        [Fact]
        public void TauxDNA_ValidationEtSauvegarde()
        {
            // A random rate from 0.01 to 99.98 keeps runs apart in the shared database. Any unused
            // row with the same rate is deleted first.
            decimal lTaux = new Random().Next(1, 9999) / 100m;
            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                // Only rows with no expenses are removed, so rates that are still referenced stay.
                lDb.DepenseNonAdmiseTaux.RemoveRange(lDb.DepenseNonAdmiseTaux.Where(x => x.Taux == lTaux && !x.DepensesNonAdmises.Any()));
                lDb.SaveChanges();
            }
            // Invariant culture gives "." as the decimal separator.
            string lTexte = lTaux.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);

            using (FenTauxDNA lFen = new FenTauxDNA())
            {
                lFen.Show();
                // 100 itself is refused.
                Assert.Contains("strictement", SaisieTaux(lFen, "100"));
                Assert.Equal("", SaisieTaux(lFen, lTexte));
                Assert.Equal(DialogResult.OK, lFen.DialogResult);
            }
            using (FenTauxDNA lFen = new FenTauxDNA())
            {
                lFen.Show();
                // Entering the same rate a second time is refused because it already exists.
                Assert.Contains("existe déjà", SaisieTaux(lFen, lTexte));
            }
            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                Assert.True(lDb.DepenseNonAdmiseTaux.Single(x => x.Taux == lTaux).Actif);
            }
        }

        /// <summary>Saisie d'un dossier puis Enregistrer</summary>
        private static void SaisieDossier(FenDossier fenetre, Action<RadTextBox, RadDropDownList, RadCheckBox> saisie)
        {
            saisie(Champ<RadTextBox>(fenetre, "txtNom"), Champ<RadDropDownList>(fenetre, "ddlCotisationType"), Champ<RadCheckBox>(fenetre, "chkActif"));
            // Runs the Validating handlers so the error provider is filled before the click.
            fenetre.ValidateChildren();
            Champ<RadButton>(fenetre, "btnEnregistrer").PerformClick();
        }

        [Fact]
        public void Dossier_ValidationSauvegardeEtFiltreActif()
        {
            string lNom = "Dossier " + Guid.NewGuid().ToString("N");
            using (FenDossier lFen = new FenDossier())
            {
                lFen.Show();
                ErrorProvider lErreurs = Champ<ErrorProvider>(lFen, "FenModeleErrorProvider");
                // With nothing entered, both the name and the type get an error.
                SaisieDossier(lFen, (nom, type, actif) => { });
                Assert.NotEqual("", lErreurs.GetError(Champ<RadTextBox>(lFen, "txtNom")));
                Assert.NotEqual("", lErreurs.GetError(Champ<RadDropDownList>(lFen, "ddlCotisationType")));
                SaisieDossier(lFen, (nom, type, actif) => { nom.Text = lNom; type.SelectedIndex = 0; });
                Assert.Equal(DialogResult.OK, lFen.DialogResult);
            }
            int lID;
            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                lID = lDb.Dossier.Single(x => x.Nom == lNom).ID;
            }
            // Le même nom une seconde fois est refusé
            using (FenDossier lFen = new FenDossier())
            {
                lFen.Show();
                SaisieDossier(lFen, (nom, type, actif) => { nom.Text = lNom; type.SelectedIndex = 0; });
                // None means the window stays open and nothing is saved.
                Assert.Equal(DialogResult.None, lFen.DialogResult);
                Assert.NotEqual("", Champ<ErrorProvider>(lFen, "FenModeleErrorProvider").GetError(Champ<RadTextBox>(lFen, "txtNom")));
            }
            // Rendu inactif, il quitte la liste filtrée sur les dossiers actifs
            using (FenDossier lFen = new FenDossier(lID, FenêtreModeOuverture.Modification))
            {
                lFen.Show();
                SaisieDossier(lFen, (nom, type, actif) => { actif.Checked = false; });
                Assert.Equal(DialogResult.OK, lFen.DialogResult);
            }
            using (FenDossierRecherche lFen = new FenDossierRecherche())
            {
                lFen.Show();
                RadGridView lGrille = Champ<RadGridView>(lFen, "gvDossiers");
                Assert.Contains(lGrille.Rows, x => ((Dossier)x.DataBoundItem).ID == lID);
                // Rows holds every dossier, while ChildRows holds only the rows kept by the grid's
                // filter.
                Assert.DoesNotContain(lGrille.ChildRows, x => ((Dossier)x.DataBoundItem).ID == lID);
                Assert.All(lGrille.ChildRows, x => Assert.True(((Dossier)x.DataBoundItem).Actif));
            }
        }
    }
}
