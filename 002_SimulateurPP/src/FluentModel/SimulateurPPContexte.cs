/*
 * Maps the simulator's tables to entity classes through Entity Framework Core on MySQL, and wraps
 * saving and querying so that database errors are shown in a FenErreur dialog instead of being
 * thrown. OnConfiguring reads the connection string from appsettings.json, and OnModelCreating
 * binds each entity to its table, backing fields, column types, relations and a version
 * concurrency token. The SaveChanges override calls each changed entity's OnSavingChanges hook,
 * and Sauvegarde and SauvegardeDoublon call SaveChanges and turn failures into a false result. The
 * ExecQuery helpers run a query and return an empty or default value after showing the error, and
 * ClearChanges discards pending tracked changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using FenneTix.Erreur;

namespace SimulateurPP.FluentModel
{
    /// <summary>
    /// The context is used through its parameterless constructor, so the provider and connection
    /// come from OnConfiguring rather than from injected options.
    /// </summary>
    public class SimulateurPPContexte : DbContext
    {
        #region CstDst

        public SimulateurPPContexte()
            : base()
        {
            // Each SQL command sent through this context may run up to 180 seconds before the
            // provider reports a timeout.
            Database.SetCommandTimeout(180);
        }

        #endregion

        #region ConfigMysql

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Configuration runs only when no provider was set already, so options supplied by
            // another path are left as they are.
            if (!optionsBuilder.IsConfigured)
            {
                // The JSON file is read from the application's base directory and is not optional,
                // so a missing appsettings.json throws while the context is first being set up.
                string connectionString = new ConfigurationBuilder()
                     .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                     .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
                     .Build()
                     .GetConnectionString("DefaultConnection");

                // Lazy loading proxies load navigation properties such as Dossier.Simulations the
                // first time they are read, which needs an open context at that moment.
                optionsBuilder.UseLazyLoadingProxies().UseMySQL(connectionString);
            }
        }

        #endregion

        #region OnModelCreating

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            #region ApplicationExecutionReprise

            modelBuilder.Entity<ApplicationExecutionReprise>(entity =>
            {
                entity.HasKey(e => e.ID);

                // HasField binds the property to its private backing field, so Entity Framework
                // reads and writes _iD directly when it materializes or saves rows.
                entity.Property(e => e.ID).HasField("_iD");

                // Nom must be non-null and at most 255 characters, stored as non-Unicode text.
                entity.Property(e => e.Nom)
                    .HasField("_nom")
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .IsRequired();

                entity.Property(e => e.ts_creation).HasField("_ts_creation");

                // Every entity carries a version column marked as a concurrency token: UPDATE and
                // DELETE include its old value in the WHERE clause, and if no row matches,
                // SaveChanges throws DbUpdateConcurrencyException, which the error handlers report
                // as concurrent access.
                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("Application_Execution_Reprise");
            });

            #endregion

            #region ApplicationParametre

            modelBuilder.Entity<ApplicationParametre>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                entity.Property(e => e.Nom)
                    .HasField("_nom")
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .IsRequired();

                entity.Property(e => e.Valeur)
                    .HasField("_valeur")
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .IsRequired();

                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("Application_Parametre");
            });

            #endregion

            #region CotisationSocialeType

            modelBuilder.Entity<CotisationSocialeType>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                entity.Property(e => e.NomFR)
                    .HasField("_nomFR")
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .IsRequired();

                // The boolean Actif is converted to an int and stored in a bit(1) column, and its
                // database default is false.
                entity.Property(e => e.Actif).HasField("_actif").HasConversion<int>().IsRequired().HasColumnType("bit(1)").HasDefaultValue(false);
                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("cotisation_sociale_type");
            });

            #endregion

            #region Dossier

            modelBuilder.Entity<Dossier>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                entity.Property(e => e.Nom)
                    .HasField("_nom")
                    .HasMaxLength(255)
                    .IsUnicode(false)
                    .IsRequired();

                // The foreign key to the contribution type is required, so every Dossier row must
                // point to an existing CotisationSocialeType.
                entity.Property(e => e.CotisationSocialeTypeID).HasField("_cotisationSocialeTypeID").IsRequired();
                entity.Property(e => e.Actif).HasField("_actif").HasConversion<int>().IsRequired().HasColumnType("bit(1)").HasDefaultValue(false);
                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("dossier");

                // One CotisationSocialeType has many Dossiers, and each Dossier reaches its type
                // through the CotisationSocialeType navigation.
                entity.HasOne(x => x.CotisationSocialeType).WithMany(x => x.Dossiers).HasForeignKey(x => x.CotisationSocialeTypeID);
            });

            #endregion

            #region DepenseNonAdmise

            modelBuilder.Entity<DepenseNonAdmise>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                entity.Property(e => e.SimulationID).HasField("_simulationID").IsRequired();

                entity.Property(e => e.TauxID).HasField("_tauxID").IsRequired();

                // decimal(11,2) keeps two decimals and nine digits before the point, so the
                // largest amount it stores is 999999999.99.
                entity.Property(e => e.Montant).HasField("_montant").HasColumnType("decimal(11,2)").IsRequired();

                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("depense_non_admise");

                // Each non-admitted expense belongs to exactly one Simulation and one rate, and
                // both parents list their expenses in their DepensesNonAdmises collection.
                entity.HasOne(x => x.Simulation).WithMany(x => x.DepensesNonAdmises).HasForeignKey(x => x.SimulationID);
                entity.HasOne(x => x.Taux).WithMany(x => x.DepensesNonAdmises).HasForeignKey(x => x.TauxID);
            });

            #endregion

            #region DepenseNonAdmiseTaux

            modelBuilder.Entity<DepenseNonAdmiseTaux>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                // decimal(5,2) caps a rate at 999.99, with two decimals.
                entity.Property(e => e.Taux)
                    .HasField("_taux")
                    .HasColumnType("decimal(5,2)")
                    .IsRequired();

                entity.Property(e => e.Actif).HasField("_actif").HasConversion<int>().IsRequired().HasColumnType("bit(1)").HasDefaultValue(false);
                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("depense_non_admise_taux");
            });

            #endregion

            #region Simulation

            modelBuilder.Entity<Simulation>(entity =>
            {
                entity.HasKey(e => e.ID);

                entity.Property(e => e.ID).HasField("_iD");

                // Every simulation must belong to a Dossier, and Annee and PeriodeDuree are
                // required plain values.
                entity.Property(e => e.DossierID).HasField("_dossierID").IsRequired();
                entity.Property(e => e.Annee).HasField("_annee").IsRequired();

                entity.Property(e => e.Benefice).HasField("_benefice").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.PeriodeDuree).HasField("_periodeDuree").IsRequired();
                entity.Property(e => e.Amortissements).HasField("_amortissements").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.InvestissementDeductions).HasField("_investissementDeductions").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.VariationStock).HasField("_variationStock").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.PretHypothecaireInterets).HasField("_pretHypothecaireInterets").HasColumnType("decimal(11,2)").IsRequired();

                entity.Property(e => e.ImpotAPayer).HasField("_impotAPayer").HasColumnType("decimal(11,2)").IsRequired();

                entity.Property(e => e.ImpotPaye).HasField("_impotPaye").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.CotiSocPaye).HasField("_cotiSocPaye").HasColumnType("decimal(11,2)").IsRequired();

                // The four TR columns share the same decimal(11,2) format as the total CotiSocPaye
                // column above.
                entity.Property(e => e.CotiSocPayeTR1).HasField("_cotiSocPayeTR1").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.CotiSocPayeTR2).HasField("_cotiSocPayeTR2").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.CotiSocPayeTR3).HasField("_cotiSocPayeTR3").HasColumnType("decimal(11,2)").IsRequired();
                entity.Property(e => e.CotiSocPayeTR4).HasField("_cotiSocPayeTR4").HasColumnType("decimal(11,2)").IsRequired();

                entity.Property(e => e.CotiSocCalcule).HasField("_cotiSocCalcule").HasColumnType("decimal(11,2)").IsRequired();

                // Unlike DossierID, this foreign key is configured without IsRequired, so whether
                // it may be null follows from its CLR type.
                entity.Property(e => e.CotisationSocialeTypeID).HasField("_cotisationSocialeTypeID");

                entity.Property(e => e.ts_creation).HasField("_ts_creation");
                entity.Property(e => e.ts_update).HasField("_ts_update");

                entity.Property(e => e.version)
                    .IsRequired()
                    .IsConcurrencyToken();

                entity.ToTable("simulation");

                entity.HasOne(x => x.Dossier).WithMany(x => x.Simulations).HasForeignKey(x => x.DossierID);
                // A Simulation links both to its Dossier and to a CotisationSocialeType of its
                // own, and each parent exposes the linked simulations through its Simulations
                // collection.
                entity.HasOne(x => x.CotisationSocialeType).WithMany(x => x.Simulations).HasForeignKey(x => x.CotisationSocialeTypeID);

            });

            #endregion
        }

        #endregion

        #region SaveChanges

        /// <summary>
        /// Before the base save, each entry that is Added or Modified is cast to ISavingChanges and
        /// gets its OnSavingChanges call, so values set there are part of what is written.
        /// </summary>
        public override int SaveChanges()
        {
            // The filter skips Unchanged, Deleted and Detached entries, so deleted entities get no
            // OnSavingChanges call.
            foreach (var item in ChangeTracker.Entries().Where(e => e.State == EntityState.Added || e.State == EntityState.Modified))
            {
                (item.Entity as ISavingChanges).OnSavingChanges();
            }

            return base.SaveChanges();
        }

        #endregion

        #region Sauvegarde

        /// <summary>
        /// Saves all pending changes and returns true on success; on any exception it shows the
        /// database error dialog and returns false without rethrowing.
        /// </summary>
        public bool Sauvegarde()
        {
            bool reponse = false;

            try
            {
                SaveChanges();

                reponse = true;
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return reponse;
        }

        #endregion

        #region SauvegardeDoublon

        /// <summary>
        /// Like Sauvegarde, but doublon is set to true when the save failed with a
        /// DbUpdateException whose inner MySqlException has number 1062, the number this method
        /// treats as a duplicate.
        /// </summary>
        public bool SauvegardeDoublon(out bool doublon)
        {
            bool reponse = false;
            // doublon starts false so that both a successful save and any other failure report no
            // duplicate.
            doublon = false;

            try
            {
                SaveChanges();

                reponse = true;
            }
            catch (Exception excp)
            {
                // In the duplicate case GestionErreurBaseDonneesDoublon returns before building
                // any dialog, so the caller can handle it silently.
                doublon = GestionErreurBaseDonneesDoublon(excp);
            }

            return reponse;
        }

        #endregion

        #region GetServerDateTime

        /// <summary>
        /// Asks the database server for its current time with SELECT NOW(), and falls back to the
        /// local clock when no row comes back.
        /// </summary>
        public DateTime GetServerDateTime()
        {
            DateTime response = DateTime.Now;

            using (var cmd = Database.GetDbConnection().CreateCommand())
            {
                cmd.CommandText = "SELECT NOW()";
                // OpenConnection is called before the raw command because a command built from
                // GetDbConnection does not open the connection by itself.
                Database.OpenConnection();

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            // Only the first column of the first row is read, as a DateTime.
                            response = reader.GetDateTime(0);
                        }
                    }
                }

                // Closing matches the OpenConnection above; a connection that was already open
                // before it stays open.
                Database.CloseConnection();
            }

            return response;
        }

        #endregion

        #region ExecDeleteAll<X>

        /// <summary>
        /// Execute le Delete de la requete passée en paramètre
        /// </summary>
        public int ExecDeleteAll<X>(IQueryable<X> Query)
        {
            // Runs the query, marks every row it returns for deletion, saves, and returns how many
            // rows were deleted.
            int total = 0;

            try
            {
                // The count comes from a first run of the query; RemoveRange then enumerates the
                // query again, so it removes the rows returned by that second run.
                total = Query.ToList().Count;

                RemoveRange((IEnumerable<object>)Query);

                // Sauvegarde shows its own dialog on failure and does not throw. A failed save
                // deletes nothing, so 0 is returned.
                if (!Sauvegarde())
                    total = 0;
            }
            catch (Exception excp)
            {
                // Errors thrown before the save are passed to the application's general
                // GestionErreur handler rather than to the database error dialog.
                GestionErreur.Erreur(excp);
            }

            return total;
        }

        #endregion

        #region GestionErreurMysql

        /// <summary>
        /// Shows a dialog for a MySQL exception: number 1042 adds a connection message to the
        /// summary, and any other number puts the error number and message into the technical
        /// details.
        /// </summary>
        private void GestionErreurMysql(Exception excp)
        {
            string resume = "Une erreur liées à la base de données est survenue.";
            string details = "";
            string titre = "Erreur technique liée à la base de données";
            string SQLQuery = string.Empty;

            MySql.Data.MySqlClient.MySqlException mySqlExp = excp as MySql.Data.MySqlClient.MySqlException;

            titre = "Erreur technique liée à la base de données";
            resume = "Une erreur liées à la base de données est survenue.";

            if (mySqlExp.Number == 1042)
            {
                resume += Environment.NewLine + "Erreur de connexion à la base de données.";
            }
            else
            {
                details += "Backend error number: " + mySqlExp.Number + Environment.NewLine +
                           "Backend error description: " + mySqlExp.Message + Environment.NewLine;
            }

            // ShowDialog blocks until the user closes the window, and the form is disposed right
            // after it.
            FenErreur ferr = new FenErreur(
                Titre: titre,
                MessageUtilisateur: resume,
                MessageTechnique: details,
                InfoComplementaire: SQLQuery,
                Exception: excp);

            ferr.ShowDialog();
            ferr.Dispose();
        }

        #endregion

        #region GestionErreurBaseDonneesDoublon

        /// <summary>
        /// Builds the same error dialog as GestionErreurBaseDonnees, but returns true without
        /// showing anything when the save failed on MySQL error 1062 wrapped in a
        /// DbUpdateException.
        /// </summary>
        private bool GestionErreurBaseDonneesDoublon(Exception excp)
        {
            string resume = "Une erreur liées à la base de données est survenue.";
            string details = "";
            string titre = "Erreur technique liée à la base de données";
            string SQLQuery = string.Empty;

            if (excp is MySql.Data.MySqlClient.MySqlException)
            {
                // A MySqlException thrown directly gets its own MySQL dialog here, and control
                // then goes on to the general dialog below.
                GestionErreurMysql(excp);
            }

            if (excp is Microsoft.EntityFrameworkCore.DbUpdateException)
            {
                // The update exception's message and its inner exception's message go into the
                // technical details.
                DbUpdateException DBUpExp = excp as DbUpdateException;
                details += System.Environment.NewLine;
                details += DBUpExp.Message + System.Environment.NewLine;
                if (DBUpExp.InnerException != null)
                {
                    details += "InnerException: " + DBUpExp.InnerException.Message;
                }

                if (excp.InnerException != null)
                {
                    MySql.Data.MySqlClient.MySqlException mySqlExp = excp.InnerException as MySql.Data.MySqlClient.MySqlException;

                    if (mySqlExp != null)
                    {
                        if (mySqlExp.Number == 1062)
                        {
                            return true;
                        }
                    }
                }
            }

            // DbUpdateConcurrencyException derives from DbUpdateException, so a concurrency
            // failure first passes through the block above and then has its title and summary
            // replaced here.
            if (excp is Microsoft.EntityFrameworkCore.DbUpdateConcurrencyException)
            {
                titre = "Accès concurrents";
                resume = "Les données ont été modifiées ou supprimées par un autre utilisateur." +
                            " Veuillez recharger les données et essayer à nouveau." +
                            Environment.NewLine + excp.Message;
            }

            if (SQLQuery.Length > 0)
            {
                details += "Informations complémentaires: " + SQLQuery + Environment.NewLine;
            }

            // Message and stack trace always end the details, whatever the exception type.
            details += "Message: " + excp.Message + Environment.NewLine;
            details += "Stack trace: " + excp.StackTrace + Environment.NewLine;

            FenErreur ferr = new FenErreur(titre, resume, details, SQLQuery, excp);
            ferr.ShowDialog();
            ferr.Dispose();

            // Any error that gets here has been shown to the user and is reported as not a
            // duplicate.
            return false;
        }
        #endregion

        #region GestionErreurBaseDonnees

        /// <summary>
        /// The general database error handler shared by Sauvegarde and the ExecQuery helpers: it
        /// shows the error in a FenErreur dialog and returns nothing.
        /// </summary>
        private void GestionErreurBaseDonnees(Exception excp)
        {
            string resume = "Une erreur liées à la base de données est survenue.";
            string details = "";
            string titre = "Erreur technique liée à la base de données";
            string SQLQuery = string.Empty;

            if (excp is MySql.Data.MySqlClient.MySqlException)
            {
                GestionErreurMysql(excp);
            }

            if (excp is Microsoft.EntityFrameworkCore.DbUpdateException)
            {
                DbUpdateException DBUpExp = excp as DbUpdateException;
                details += System.Environment.NewLine;
                details += DBUpExp.Message + System.Environment.NewLine;
                if (DBUpExp.InnerException != null)
                {
                    details += "InnerException: " + DBUpExp.InnerException.Message;
                }

                if (excp.InnerException != null)
                {
                    MySql.Data.MySqlClient.MySqlException mySqlExp = excp.InnerException as MySql.Data.MySqlClient.MySqlException;

                    if (mySqlExp != null)
                    {
                        // A MySQL error wrapped in an update exception is shown in its own dialog
                        // first, before the general dialog built below.
                        GestionErreurMysql(mySqlExp);
                    }
                }
            }

            // For a version-token mismatch the title and summary ask the user to reload the data
            // and try again, with the exception message added.
            if (excp is Microsoft.EntityFrameworkCore.DbUpdateConcurrencyException)
            {
                titre = "Accès concurrents";
                resume = "Les données ont été modifiées ou supprimées par un autre utilisateur." +
                            " Veuillez recharger les données et essayer à nouveau." +
                            Environment.NewLine + excp.Message;
            }

            if (SQLQuery.Length > 0)
            {
                details += "Informations complémentaires: " + SQLQuery + Environment.NewLine;
            }

            details += "Message: " + excp.Message + Environment.NewLine;
            details += "Stack trace: " + excp.StackTrace + Environment.NewLine;

            FenErreur ferr = new FenErreur(titre, resume, details, SQLQuery, excp);
            ferr.ShowDialog();
            ferr.Dispose();
        }
        #endregion

        #region ExecQueryList

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public List<X> ExecQueryList<X>(IQueryable<X> Query)
        {
            // The list starts empty, so a failed query returns an empty list after its dialog,
            // just as a query with no rows would.
            List<X> liste = new List<X>();

            try
            {
                liste = Query.ToList();
            }
            catch (Exception e)
            {
                GestionErreurBaseDonnees(e);
            }

            return liste;
        }

        #endregion

        #region ExecQueryDistinctList

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public List<X> ExecQueryDistinctList<X>(IQueryable<X> Query)
        {
            List<X> liste = new List<X>();

            try
            {
                // Distinct is added to the query itself, so duplicates are removed by the database
                // before the rows are loaded.
                liste = Query.Distinct().ToList();
            }
            catch (Exception e)
            {
                GestionErreurBaseDonnees(e);
            }

            return liste;
        }

        #endregion

        #region ExecQueryFirstOrDefault<X>

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public X ExecQueryFirstOrDefault<X>(IQueryable<X> Query)
        {
            // default(X) is returned both when no row matches and when the query fails, which is
            // null for entity types.
            X resultat = default(X);

            try
            {
                resultat = Query.FirstOrDefault();
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return resultat;
        }

        #endregion

        #region ExecQuerySingleOrDefault<X>

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public X ExecQuerySingleOrDefault<X>(IQueryable<X> Query)
        {
            X resultat = default(X);

            try
            {
                // SingleOrDefault throws InvalidOperationException when more than one row matches;
                // that case returns default(X) below without any dialog.
                resultat = Query.SingleOrDefault();
            }
            catch (InvalidOperationException)
            {
                //pas d'erreur si plus d'un résultat n'est retourné
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return resultat;
        }

        #endregion

        #region ExecQueryAny<X>

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public bool ExecQueryAny<X>(IQueryable<X> Query)
        {
            bool resultat = false;

            try
            {
                // Count() > 0 counts every matching row rather than stopping at the first; it
                // returns true for one row or more, and false on an empty result or a failure.
                resultat = Query.Count() > 0;
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return resultat;
        }

        #endregion

        #region ExecQueryCount<X>

        /// <summary>
        /// Execute la requete passée en paramètre
        /// </summary>
        public int ExecQueryCount<X>(IQueryable<X> Query)
        {
            int resultat = 0;

            try
            {
                // On failure the dialog is shown and 0 is returned, the same value as an empty
                // result.
                resultat = Query.Count();
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return resultat;
        }

        #endregion

        #region ExecDelete

        /// <summary>
        /// Marque pour suppression l'entité passée en paramètre
        /// </summary>
        public bool ExecDelete(object entity)
        {
            bool resultat = false;

            try
            {
                // Remove only marks the entity as Deleted in the change tracker, attaching it
                // first if needed; no row is deleted until Sauvegarde or SaveChanges runs.
                Remove(entity);
                resultat = true;
            }
            catch (Exception excp)
            {
                GestionErreurBaseDonnees(excp);
            }

            return resultat;
        }

        #endregion

        #region ClearChanges

        /// <summary>
        /// Annule tous les changements en attente
        /// </summary>
        public void ClearChanges()
        {
            // Added entries are detached one at a time, and the tracker is queried again on each
            // pass, until no Added entry is left.
            while (ChangeTracker.Entries().Where(e => e.State == EntityState.Added).ToList().Count > 0)
            {
                var x = ChangeTracker.Entries().Where(e => e.State == EntityState.Added).FirstOrDefault();
                if (x != null)
                {
                    x.State = EntityState.Detached;
                }
            }

            // Added entries are already detached here, so this loop only sees the entries that
            // were tracked before. The list is taken first: a change of state moves the entry
            // within the tracker while it is being read.
            foreach (var item in ChangeTracker.Entries().Where(e => e.State != EntityState.Added).ToList())
            {
                switch (item.State)
                {
                    case EntityState.Deleted:
                        {
                            // Reload reads the row again from the database, which brings the
                            // entity back out of the Deleted state with its stored values.
                            item.Reload();
                            break;
                        }
                    case EntityState.Modified:
                        {
                            // Marking a modified entry Unchanged means the next SaveChanges sends
                            // no UPDATE for it.
                            item.State = EntityState.Unchanged;
                            break;
                        }
                }
            }
        }

        #endregion

        #region Tableaux

        /// <summary>
        /// Each DbSet gives queries over one of the tables configured in OnModelCreating; each
        /// property is named after its entity type.
        /// </summary>
        public DbSet<ApplicationExecutionReprise> ApplicationExecutionReprise { get; set; }
        public DbSet<ApplicationParametre> ApplicationParametre { get; set; }
        public DbSet<CotisationSocialeType> CotisationSocialeType { get; set; }
        public DbSet<DepenseNonAdmise> DepenseNonAdmise { get; set; }
        public DbSet<DepenseNonAdmiseTaux> DepenseNonAdmiseTaux { get; set; }
        public DbSet<Dossier> Dossier { get; set; }
        public DbSet<Simulation> Simulation { get; set; }

        #endregion
    }
}
