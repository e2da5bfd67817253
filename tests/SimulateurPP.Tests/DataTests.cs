using FenneTix.Erreur;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;
using MySql.Data.MySqlClient;
using SimulateurPP.Classes.Application;
using SimulateurPP.FluentModel;
using SimulateurPP.Migrations;

namespace SimulateurPP.Tests
{
    /// <summary>
    /// Base de test vidée puis migrée une fois pour la collection; une minuterie ferme les fenêtres d'erreur que le
    /// contexte ouvre (ShowDialog), pour qu'aucune ne bloque les tests.
    /// </summary>
    public class BaseDeDonneesVide : IDisposable
    {
        /// <summary>
        /// Fires every 200 ms on a pool thread, so any error window the context opens with
        /// ShowDialog is closed within about 200 ms instead of blocking the test thread.
        /// </summary>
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
                    // ToList takes a snapshot, and the handle check is needed because BeginInvoke
                    // requires a window handle.
                    foreach (FenErreur fen in Application.OpenForms.OfType<FenErreur>().Where(f => f.Visible && f.IsHandleCreated).ToList())
                    {
                        // The close runs on the form's own thread. Visible is checked again there
                        // because the window may have closed since the snapshot. Interlocked is
                        // used because tests read the counter from another thread.
                        fen.BeginInvoke((Action)(() => { if (fen.Visible) { fen.Close(); Interlocked.Increment(ref _fenErreurFermees); } }));
                    }
                }
                catch (InvalidOperationException) { } // liste des fenêtres modifiée pendant le parcours: au prochain tour
            }, null, 200, 200);

            var connexion = new MySqlConnectionStringBuilder(new ConfigurationBuilder().SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                .AddJsonFile("appsettings.json").Build().GetConnectionString("DefaultConnection"));
            string baseDeTest = connexion.Database;
            // Opens the connection at server level with no database, because the test database may
            // not exist yet.
            connexion.Database = "";
            using (var serveur = new MySqlConnection(connexion.ConnectionString))
            {
                serveur.Open();
                // Every run starts from an empty database: all data in the configured database is
                // dropped.
                new MySqlCommand($"DROP DATABASE IF EXISTS `{baseDeTest}`; CREATE DATABASE `{baseDeTest}` CHARACTER SET utf8mb4", serveur).ExecuteNonQuery();
            }

            using (var contexte = new SimulateurPPContexte())
            {
                // Read before Migrate, which leaves nothing pending. On the new empty database
                // this list holds every migration.
                MigrationsEnAttente = contexte.Database.GetPendingMigrations().ToList();
                contexte.Database.Migrate();
            }
        }

        public void Dispose() => _minuterie.Dispose();
    }

    [CollectionDefinition("Base de données")]
    public class BaseDeDonneesCollection : ICollectionFixture<BaseDeDonneesVide> { }

    /// <summary>
    /// Couche de données: migrations, sauvegardes (version, accès concurrents, doublons), annulation des changements, heure du serveur,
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
            // Eight is the full migration count on a new database, so adding a migration changes
            // this number.
            Assert.Equal(8, _base.MigrationsEnAttente.Count);
            using (var contexte = new SimulateurPPContexte())
            {
                Assert.Empty(contexte.Database.GetPendingMigrations());
                var types = contexte.ExecQueryList(contexte.CotisationSocialeType.Where(x => x.Actif.Equals(true)).OrderBy(x => x.Ordre));
                Assert.Equal(new[] { 1, 2, 3, 4 }, types.Select(x => x.ID));
                Assert.Equal("Indépendant à titre principal", types[0].NomFR);
            }
        }

        /// <summary>Exécute les opérations d'une migration sur la base de test</summary>
        private static void Execution(SimulateurPPContexte contexte, IReadOnlyList<MigrationOperation> operations)
        {
            // Generates and runs the SQL for these operations only. The migration history table is
            // not touched, so Migrate still sees the migration as applied.
            contexte.GetService<IMigrationCommandExecutor>().ExecuteNonQuery(contexte.GetService<IMigrationsSqlGenerator>().Generate(operations), contexte.GetService<IRelationalConnection>());
        }

        [Fact]
        public void Migration_AjoutApplicationExecutionReprise_AnnuleePuisReappliquee()
        {
            var migration = new AjoutApplicationExecutionReprise();
            using (var contexte = new SimulateurPPContexte())
            {
                // Running Down then Up must leave parameter rows 13 to 15 in place again.
                Execution(contexte, migration.DownOperations);
                Execution(contexte, migration.UpOperations);
                Assert.Equal(new[] { 13, 14, 15 }, contexte.ApplicationParametre.Where(x => x.ID >= 13 && x.ID <= 15).Select(x => x.ID).OrderBy(x => x).ToArray());
            }
        }

        [Fact]
        public void Migrations_LimiteMinAccessoireEnregistreeSousLaClePrincipal()
        {
            // Une base où la fenêtre des paramètres a enregistré la limite minimale du titre accessoire sous la clé
            // CotiSoc.Principal.LimiteMin, puis les migrations de cette version
            using (var contexte = new SimulateurPPContexte())
            {
                // The database is shared by every test in the collection, so both keys are cleared
                // before the test.
                contexte.Database.ExecuteSqlRaw("DELETE FROM Application_Parametre WHERE Nom IN ('CotiSoc.Principal.LimiteMin', 'CotiSoc.Accessoire.LimiteMin')");
                Assert.True(SessionSimulateurPP.SauvegardeParametreApplication("CotiSoc.Principal.LimiteMin", "2500"));
                // Migration IDs start with a timestamp, so this string comparison removes every
                // later migration from the history. Migrate then runs them all again on the
                // existing schema.
                contexte.Database.ExecuteSqlRaw("DELETE FROM __EFMigrationsHistory WHERE MigrationId > '20200417080000_TypesCotisationSociale'");
                contexte.Database.Migrate();
            }
            // The value stored under the principal key must end up under the accessory key, and
            // the principal key then reads as empty.
            Assert.Equal(2500m, SessionSimulateurPP.ChargementParametreApplicationToDecimal(ApplicationParametreNom.CotiSocAccessoireLimiteMin));
            Assert.Equal("", SessionSimulateurPP.ChargementParametreApplication("CotiSoc.Principal.LimiteMin"));
        }

        [Fact]
        public void Sauvegarde_IDVersionEtTsCreation()
        {
            DateTime avant;
            // Taken from the server clock so the local clock's offset does not matter, with one
            // second of slack below.
            using (var contexte = new SimulateurPPContexte()) avant = contexte.GetServerDateTime().AddSeconds(-1);
            Dossier actif = NouveauDossier();
            Dossier inactif = NouveauDossier(actif: false);

            // IDs grow in insertion order.
            Assert.True(actif.ID > 0 && inactif.ID > actif.ID);
            // The version is written back to the entity after its first save.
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
                // Read before the first save, so this entity keeps the old version.
                Dossier ancien = second.Dossier.Single(x => x.ID == dossier.ID);
                Assert.True(premier.Sauvegarde());

                // The counter is taken before the failing save. The timer closes the error window
                // that this save opens; otherwise the call would block.
                int fermees = _base.FenErreurFermees;
                ancien.Nom = dossier.Nom + " second";
                Assert.False(second.Sauvegarde());
                Assert.True(_base.FenErreurFermees > fermees);
            }
            using (var contexte = new SimulateurPPContexte())
            {
                Dossier relu = contexte.Dossier.Single(x => x.ID == dossier.ID);
                Assert.Equal(dossier.Nom + " premier", relu.Nom);
                // Only the first save counts: the version is 2 and the second name is not stored.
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
                // Same dossier and year with a different period: the refusal concerns dossier and
                // year only.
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
                // One minute of tolerance on either side.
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
                // The query does not load the dossier, so reading relue.Dossier below must load it
                // on demand.
                Assert.False(contexte.Entry(relue).Reference(x => x.Dossier).IsLoaded);
                Assert.Equal(dossier.Nom, relue.Dossier.Nom);
                Assert.Contains(relue, relue.Dossier.Simulations);
            }
        }

        [Fact]
        public void ClearChanges_RemetLesValeursModifiees()
        {
            Dossier dossier = NouveauDossier();
            using (var contexte = new SimulateurPPContexte())
            {
                Dossier modifie = contexte.Dossier.Single(x => x.ID == dossier.ID);
                modifie.Nom = dossier.Nom + " modifié";
                // Reverts the tracked values as well as the entity state.
                contexte.ClearChanges();
                Assert.Equal(dossier.Nom, modifie.Nom);
                Assert.Equal(EntityState.Unchanged, contexte.Entry(modifie).State);
            }
        }

        [Fact]
        public void ExecQuerySingleOrDefault_NullSiDeuxLignes()
        {
            Dossier dossier = NouveauDossier();
            // A second dossier with a higher ID, so the first query matches two rows and must
            // return null instead of throwing.
            NouveauDossier();
            using (var contexte = new SimulateurPPContexte())
            {
                Assert.Null(contexte.ExecQuerySingleOrDefault(contexte.Dossier.Where(x => x.ID >= dossier.ID)));
                Assert.Equal(dossier.Nom, contexte.ExecQuerySingleOrDefault(contexte.Dossier.Where(x => x.ID == dossier.ID)).Nom);
            }
        }
    }
}
