using FenneTix.Erreur;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using MySql.Data.MySqlClient;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Tests
{
    /// <summary>
    /// Base de test vidée puis migrée une fois pour la collection; une minuterie ferme les fenêtres d'erreur que le
    /// contexte ouvre (ShowDialog), pour qu'aucune ne bloque les tests.
    /// </summary>
    public class BaseDeDonneesVide : IDisposable
    {
        private readonly System.Threading.Timer _minuterie;
        private int _fenErreurFermees;

        public List<string> MigrationsEnAttente { get; }

        public int FenErreurFermees => _fenErreurFermees;

        public BaseDeDonneesVide()
        {
            _minuterie = new System.Threading.Timer(_ =>
            {
                try
                {
                    foreach (FenErreur fen in Application.OpenForms.OfType<FenErreur>().Where(f => f.Visible && f.IsHandleCreated).ToList())
                    {
                        fen.BeginInvoke((Action)(() => { if (fen.Visible) { fen.Close(); Interlocked.Increment(ref _fenErreurFermees); } }));
                    }
                }
                catch (InvalidOperationException) { } // liste des fenêtres modifiée pendant le parcours: au prochain tour
            }, null, 200, 200);

            var connexion = new MySqlConnectionStringBuilder(new ConfigurationBuilder().SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                .AddJsonFile("appsettings.json").Build().GetConnectionString("DefaultConnection"));
            string baseDeTest = connexion.Database;
            connexion.Database = "";
            using (var serveur = new MySqlConnection(connexion.ConnectionString))
            {
                serveur.Open();
                new MySqlCommand($"DROP DATABASE IF EXISTS `{baseDeTest}`; CREATE DATABASE `{baseDeTest}` CHARACTER SET utf8mb4", serveur).ExecuteNonQuery();
            }

            using (var contexte = new SimulateurPPContexte())
            {
                MigrationsEnAttente = contexte.Database.GetPendingMigrations().ToList();
                contexte.Database.Migrate();
            }
        }

        public void Dispose() => _minuterie.Dispose();
    }

    [CollectionDefinition("Base de données")]
    public class BaseDeDonneesCollection : ICollectionFixture<BaseDeDonneesVide> { }

    /// <summary>
    /// Couche de données: migrations, sauvegardes (version, accès concurrents, doublons), heure du serveur,
    /// chargement différé et requêtes.
    /// </summary>
    [Collection("Base de données")]
    public class DataTests
    {
        private readonly BaseDeDonneesVide _base;

        public DataTests(BaseDeDonneesVide baseDeDonnees) => _base = baseDeDonnees;

        private static Dossier NouveauDossier(bool actif = true)
        {
            var dossier = new Dossier { Nom = "Dossier " + Guid.NewGuid(), CotisationSocialeTypeID = (int)EnumCotisationSocialeType.IndependantTitrePrincipal, Actif = actif };
            using (var contexte = new SimulateurPPContexte())
            {
                contexte.Dossier.Add(dossier);
                Assert.True(contexte.Sauvegarde());
            }
            return dossier;
        }

        [Fact]
        public void Migrations_AppliqueesTypesDeCotisationLivres()
        {
            Assert.Equal(7, _base.MigrationsEnAttente.Count);
            using (var contexte = new SimulateurPPContexte())
            {
                Assert.Empty(contexte.Database.GetPendingMigrations());
                var types = contexte.ExecQueryList(contexte.CotisationSocialeType.Where(x => x.Actif.Equals(true)).OrderBy(x => x.Ordre));
                Assert.Equal(new[] { 1, 2, 3, 4 }, types.Select(x => x.ID));
                Assert.Equal("Indépendant à titre principal", types[0].NomFR);
            }
        }

        [Fact]
        public void Sauvegarde_IDVersionEtTsCreation()
        {
            DateTime avant;
            using (var contexte = new SimulateurPPContexte()) avant = contexte.GetServerDateTime().AddSeconds(-1);
            Dossier actif = NouveauDossier();
            Dossier inactif = NouveauDossier(actif: false);

            Assert.True(actif.ID > 0 && inactif.ID > actif.ID);
            Assert.Equal(1, inactif.version);
            using (var contexte = new SimulateurPPContexte())
            {
                Dossier relu = contexte.Dossier.Single(x => x.ID == inactif.ID);
                Assert.False(relu.Actif);
                Assert.InRange(relu.ts_creation, avant, avant.AddMinutes(1));
                Assert.True(contexte.Dossier.Single(x => x.ID == actif.ID).Actif);
            }
        }

        [Fact]
        public void Sauvegarde_AccesConcurrent()
        {
            Dossier dossier = NouveauDossier();
            using (var premier = new SimulateurPPContexte())
            using (var second = new SimulateurPPContexte())
            {
                premier.Dossier.Single(x => x.ID == dossier.ID).Nom = dossier.Nom + " premier";
                Dossier ancien = second.Dossier.Single(x => x.ID == dossier.ID);
                Assert.True(premier.Sauvegarde());

                int fermees = _base.FenErreurFermees;
                ancien.Nom = dossier.Nom + " second";
                Assert.False(second.Sauvegarde());
                Assert.True(_base.FenErreurFermees > fermees);
            }
            using (var contexte = new SimulateurPPContexte())
            {
                Dossier relu = contexte.Dossier.Single(x => x.ID == dossier.ID);
                Assert.Equal(dossier.Nom + " premier", relu.Nom);
                Assert.Equal(2, relu.version);
            }
        }

        [Fact]
        public void SauvegardeDoublon_MemeDossierMemeAnnee()
        {
            Dossier dossier = NouveauDossier();
            bool doublon;
            using (var contexte = new SimulateurPPContexte())
            {
                contexte.Simulation.Add(new Simulation { DossierID = dossier.ID, Annee = 2020, PeriodeDuree = 12 });
                Assert.True(contexte.SauvegardeDoublon(out doublon));
                Assert.False(doublon);
            }
            using (var contexte = new SimulateurPPContexte())
            {
                contexte.Simulation.Add(new Simulation { DossierID = dossier.ID, Annee = 2020, PeriodeDuree = 6 });
                Assert.False(contexte.SauvegardeDoublon(out doublon));
                Assert.True(doublon);
            }
        }

        [Fact]
        public void GetServerDateTime_HorlogeDuServeur()
        {
            using (var contexte = new SimulateurPPContexte())
            {
                // Le fuseau de la session du serveur (+13:00) n'est pas celui de la machine de test.
                contexte.Database.OpenConnection();
                contexte.Database.ExecuteSqlRaw("SET time_zone = {0}", "+13:00");
                Assert.InRange(contexte.GetServerDateTime(), DateTime.UtcNow.AddHours(13).AddMinutes(-1), DateTime.UtcNow.AddHours(13).AddMinutes(1));
            }
        }

        [Fact]
        public void Simulation_DossierParChargementDiffere()
        {
            Dossier dossier = NouveauDossier();
            var simulation = new Simulation { DossierID = dossier.ID, Annee = 2021, PeriodeDuree = 12 };
            using (var contexte = new SimulateurPPContexte())
            {
                contexte.Simulation.Add(simulation);
                Assert.True(contexte.Sauvegarde());
            }
            using (var contexte = new SimulateurPPContexte())
            {
                Simulation relue = contexte.Simulation.Single(x => x.ID == simulation.ID);
                Assert.False(contexte.Entry(relue).Reference(x => x.Dossier).IsLoaded);
                Assert.Equal(dossier.Nom, relue.Dossier.Nom);
                Assert.Contains(relue, relue.Dossier.Simulations);
            }
        }

        [Fact]
        public void ExecQuerySingleOrDefault_NullSiDeuxLignes()
        {
            Dossier dossier = NouveauDossier();
            NouveauDossier();
            using (var contexte = new SimulateurPPContexte())
            {
                Assert.Null(contexte.ExecQuerySingleOrDefault(contexte.Dossier.Where(x => x.ID >= dossier.ID)));
                Assert.Equal(dossier.Nom, contexte.ExecQuerySingleOrDefault(contexte.Dossier.Where(x => x.ID == dossier.ID)).Nom);
            }
        }
    }
}
