using System.Reflection;
using Microsoft.EntityFrameworkCore;
using SimulateurPP.Classes.Application;
using SimulateurPP.Fenetres;
using SimulateurPP.Fenetres.General;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;

namespace SimulateurPP.Tests
{
    /// <summary>
    /// Démarrage du programme (versions, nouvelle version, reprises de données) et paramètres globaux
    /// </summary>
    [Collection("Base de données")]
    public class ApplicationTests
    {
        /// <summary>Champ privé d'une fenêtre</summary>
        internal static T Champ<T>(object objet, string nom) => (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);

        /// <summary>Traite les messages de la fenêtre jusqu'à ce que la condition soit vraie (10 secondes au plus)</summary>
        internal static bool Attente(Func<bool> condition)
        {
            // 200 passes of 50 ms make the 10 second limit. The condition is checked once more
            // after the loop, so success on the last pass counts.
            for (int i = 0; i < 200 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            return condition();
        }

        /// <summary>
        /// Major × 1 000 000 + minor × 1000 + patch: 2.5.49 gives 2005049. Spaces are trimmed, and
        /// fewer than three parts or a non-numeric part give 0.
        /// </summary>
        [Theory]
        [InlineData("2.5.49", 2005049)]
        [InlineData(" 1 . 10 . 0 ", 1010000)]
        [InlineData("1.2", 0)]
        [InlineData("1.x.3", 0)]
        public void VersionNumerique(string version, long attendu)
        {
            Assert.Equal(attendu, SessionSimulateurPP.VersionNumerique(version));
        }

        [Fact]
        public async Task ExistenceNouvelleVersion()
        {
            // Le serveur de mises à jour de remplacement sert 1.1.0 pour le GUID des réglages, 404 pour un autre
            Assert.True(await SessionSimulateurPP.ExistenceNouvelleVersion());
            string lGuid = SessionSimulateurPP.JalranexSoftwareGuid;
            SessionSimulateurPP.JalranexSoftwareGuid = Guid.NewGuid().ToString();
            // The GUID is static and shared with the other tests, hence the restore in finally.
            try { Assert.False(await SessionSimulateurPP.ExistenceNouvelleVersion()); }
            finally { SessionSimulateurPP.JalranexSoftwareGuid = lGuid; }
        }

        [Fact]
        public void FenPrincipale_VersionReprisesNouvelleVersion()
        {
            SessionSimulateurPP.Initialisation();
            Simulation lSimulation;
            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                // Emptying the reprise table makes startup run every reprise again. Afterwards
                // exactly IDs 1 and 2 must be recorded.
                lDb.Database.ExecuteSqlRaw("TRUNCATE TABLE Application_Execution_Reprise");
                Dossier lDossier = new Dossier { Nom = "Reprise " + Guid.NewGuid(), CotisationSocialeTypeID = lDb.CotisationSocialeType.First().ID, Actif = true };
                // The reprises must copy the folder's contribution type onto the simulation and
                // CotiSocPaye into CotiSocPayeTR1.
                lSimulation = new Simulation { Dossier = lDossier, Annee = 2019, PeriodeDuree = 12, CotiSocPaye = 1250m };
                lDb.Simulation.Add(lSimulation);
                Assert.True(lDb.Sauvegarde());
            }

            using (FenPrincipale lFen = new FenPrincipale())
            {
                lFen.Show();
                Assert.Equal("Version: 1.0.0", Champ<RadLabelElement>(lFen, "lblVersion").Text);
                // The version check finishes asynchronously, so the panel is awaited while
                // messages are pumped.
                Assert.True(Attente(() => Champ<RadPanel>(lFen, "panelNouvelleVersion").Visible));
            }

            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                // A new context reads the stored values, not the entity tracked by the first one.
                Simulation lRelue = lDb.Simulation.Single(x => x.ID == lSimulation.ID);
                Assert.Equal(lRelue.Dossier.CotisationSocialeTypeID, lRelue.CotisationSocialeTypeID);
                Assert.Equal(1250m, lRelue.CotiSocPayeTR1);
                Assert.Equal(new[] { 1, 2 }, lDb.ApplicationExecutionReprise.Select(x => x.ID).OrderBy(x => x).ToArray());
            }
        }

        [Fact]
        public void FenApplicationUpdate_Telechargement()
        {
            SessionSimulateurPP.Initialisation();
            // Le dossier de téléchargements (stand-in shell32) est ~/Downloads: HOME pointe ici sur un dossier temporaire
            string lHome = Environment.GetEnvironmentVariable("HOME");
            string lTemp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // HOME is process-wide and decides where the download lands, so it is redirected to a
            // temporary folder and restored in finally.
            Environment.SetEnvironmentVariable("HOME", lTemp);
            try
            {
                using (FenApplicationUpdate lFen = new FenApplicationUpdate())
                {
                    lFen.Show();
                    Assert.True(Attente(() => Champ<RadLabel>(lFen, "lblDerniereVersion").Text == "Dernière version: 1.1.0"));
                    Champ<RadButton>(lFen, "btnTelecharger").PerformClick();
                    // The label is awaited before the file is read, since the download completes
                    // asynchronously.
                    Assert.True(Attente(() => Champ<RadLabel>(lFen, "lblFichier").Text != ""));
                    string lFichier = Path.Combine(lTemp, "Downloads", "SimulateurPP-Setup-1.1.0.exe");
                    Assert.Equal("Fichier enregistré: " + lFichier, Champ<RadLabel>(lFen, "lblFichier").Text);
                    Assert.Contains("1.1.0", File.ReadAllText(lFichier));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", lHome);
            }
        }

        [Fact]
        public void ParametreApplication()
        {
            string lNom = "Test." + Guid.NewGuid();
            // A missing parameter reads as "" and converts to 0.
            Assert.Equal("", SessionSimulateurPP.ChargementParametreApplication(lNom));
            Assert.Equal(0m, SessionSimulateurPP.ChargementParametreApplicationToDecimal(lNom));
            Assert.True(SessionSimulateurPP.SauvegardeParametreApplication(lNom, "12.50"));
            Assert.Equal(12.50m, SessionSimulateurPP.ChargementParametreApplicationToDecimal(lNom));
            // The decimal conversion accepts a space as thousands separator. Saving twice updates
            // the same row, as the count of 1 checks.
            Assert.True(SessionSimulateurPP.SauvegardeParametreApplication(lNom, "1 300.75"));
            Assert.Equal(1300.75m, SessionSimulateurPP.ChargementParametreApplicationToDecimal(lNom));
            using (SimulateurPPContexte lDb = new SimulateurPPContexte())
            {
                Assert.Equal(1, lDb.ApplicationParametre.Count(x => x.Nom == lNom));
            }
        }

        [Fact]
        public void FenParametresGlobaux_Enregistrer()
        {
            string lNom = ApplicationParametreNom.CotiSocMontantMaxAnnuel;
            // The value is kept to restore it in finally, because the database is shared with the
            // other tests.
            string lAncien = SessionSimulateurPP.ChargementParametreApplication(lNom);
            try
            {
                using (FenParametresGlobaux lFen = new FenParametresGlobaux())
                {
                    lFen.Show();
                    // Each masked box is named after its parameter, which is what lets
                    // Controls[lNom] find it.
                    Assert.Equal(14, lFen.Controls.OfType<RadMaskedEditBox>().Count());
                    RadMaskedEditBox lChamp = (RadMaskedEditBox)lFen.Controls[lNom];
                    // Focus moves from the field to the button so that leaving the field commits
                    // its text before the click.
                    lChamp.Focus();
                    lChamp.Text = "4321.50";
                    RadButton lEnregistrer = Champ<RadButton>(lFen, "btnEnregistrer");
                    lEnregistrer.Focus();
                    lEnregistrer.PerformClick();
                    Assert.Equal(DialogResult.OK, lFen.DialogResult);
                }
                Assert.Equal(4321.50m, SessionSimulateurPP.ChargementParametreApplicationToDecimal(lNom));
                using (FenParametresGlobaux lFen = new FenParametresGlobaux())
                {
                    lFen.Show();
                    // A reopened window shows the saved value with two decimals.
                    Assert.Equal("4321.50", lFen.Controls[lNom].Text);
                }
            }
            finally
            {
                SessionSimulateurPP.SauvegardeParametreApplication(lNom, lAncien);
            }
        }
    }
}
