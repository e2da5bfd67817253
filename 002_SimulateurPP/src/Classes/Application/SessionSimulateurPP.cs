using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using RestSharp;
using FenneTix.Fenetres;
using FenneTix.Erreur;
using SimulateurPP.FluentModel;
using FenneTix;
using Microsoft.Extensions.Configuration;

namespace SimulateurPP.Classes.Application
{
    /// <summary>
    /// Process-wide state filled by Initialisation, which must run before ApplicationVersion or
    /// Forms are read, otherwise both stay null.
    /// </summary>
    public static class SessionSimulateurPP
    {
        /// <summary>
        /// Nom de l'application
        /// </summary>
        private static string _ApplicationNom = "SimulateurPP";
        /// <summary>
        /// Version de l'application
        /// </summary>
        private static string _ApplicationVersion;
        /// <summary>
        /// Email de notre support
        /// </summary>
        private static string _SupportEmail = "support@editeur-logiciel.example";
        /// <summary>
        /// Texte informatif
        /// </summary>
        private static string _DebugInfos;

        #region "Gestion des forms"

        /// <summary>
        /// Utilité du gestion des forms uniques
        /// </summary>
        private static FenetreInstanceUnique _Forms;
        #endregion "Gestion des forms"

        #region "Gestion de l'utilisateur"

        /// <summary>
        /// Email de l'utilisateur
        /// </summary>
        public const string UtilisateurEmail = "utilisateur@client.example";

        /// <summary>
        /// Nom de l'utilisateur
        /// </summary>
        public const string UtilisateurNom = "Mme DURAND";

        #endregion "Gestion de l'utilisateur"

        #region "Gestion de l'initialisation"

        /// <summary>
        /// Initialisation
        /// </summary>
        public static void Initialisation()
        {
            Version lVersion = Assembly.GetExecutingAssembly().GetName().Version;
            if (lVersion != null)
            {
                // Only major.minor.build is kept, so the revision number never appears; this
                // matches the format VersionNumerique expects.
                _ApplicationVersion = lVersion.Major.ToString()
                    + "." + lVersion.Minor.ToString()
                    + "." + lVersion.Build.ToString();
            }

            // Must run after the version is computed, since the diagnostic text embeds
            // ApplicationVersion.
            DegugInfos();

            _Forms = new FenetreInstanceUnique();
        }

        /// <summary>
        /// Debug infos
        /// </summary>
        private static void DegugInfos()
        {
            string lInfo = ""
                + "Version application: " + ApplicationVersion + Environment.NewLine;

            // The same text is handed to the error handler so that every error report carries the
            // application version.
            GestionErreur.InfoComplementaire = lInfo;
            _DebugInfos = lInfo;
        }

        #endregion // "Gestion de l'initialisation"

        #region Gestion des propriétés

        /// <summary>
        /// Application version
        /// </summary>
        public static string ApplicationVersion
        {
            get
            {
                return _ApplicationVersion;
            }
        }

        /// <summary>
        /// Gestion des formulaires
        /// </summary>
        public static FenetreInstanceUnique Forms
        {
            get
            {
                return _Forms;
            }
        }

        #endregion

        #region Gestion des paramètres de l'application

        /// <summary>
        /// Sauvegarde d'un paramètre dans la table "paramètre"
        /// </summary>
        /// <param name="parametreNom"></param>
        /// <param name="parametreValeur"></param>
        public static bool SauvegardeParametreApplication(string parametreNom, string parametreValeur)
        {
            bool lResultat = false;

            using (SimulateurPPContexte lDb = new ())
            {
                // Matching on Nom is an exact, case-sensitive comparison as written; a null name
                // matches no row and a new one is added.
                IQueryable<ApplicationParametre> lReqValeur = lDb.ApplicationParametre.Where(x => x.Nom.Equals(parametreNom));
                // A single-or-default lookup expects at most one row per name; saving through this
                // method never creates a duplicate, because it updates the existing row.
                ApplicationParametre lParametre = lDb.ExecQuerySingleOrDefault(lReqValeur);
                if (lParametre != null)
                {
                    lParametre.Valeur = parametreValeur;
                }
                else
                {
                    lParametre = new ApplicationParametre()
                    {
                        Nom = parametreNom,
                        Valeur = parametreValeur
                    };
                    lDb.ApplicationParametre.Add(lParametre);
                }

                // The result reflects only the outcome of Sauvegarde; the context is disposed
                // right after, so no tracked entity outlives the call.
                lResultat = lDb.Sauvegarde();
            }

            return lResultat;
        }

        /// <summary>
        /// Chargement d'un paramètre d'application string
        /// </summary>
        /// <param name="parametreNom"></param>
        public static string ChargementParametreApplication(string parametreNom)
        {
            // A missing parameter yields an empty string, never null, so callers can Trim or parse
            // without a null check.
            string lParametreValeur = string.Empty;
            ApplicationParametre lParametre = null;

            using (SimulateurPPContexte lDb = new ())
            {
                IQueryable<ApplicationParametre> lDbReq = lDb.ApplicationParametre.Where(x => x.Nom.Equals(parametreNom));
                // First-or-default tolerates duplicate names here, unlike the save path, and
                // simply returns the first match.
                lParametre = lDb.ExecQueryFirstOrDefault<ApplicationParametre>(lDbReq);

                if (lParametre != null)
                {
                    lParametreValeur = lParametre.Valeur;
                }
            }

            return lParametreValeur;
        }

        /// <summary>
        /// Chargement d'un paramètre d'application Int
        /// </summary>
        /// <param name="parametreNom"></param>
        public static int? ChargementParametreApplicationToIntOrNull(string parametreNom)
        {
            // Empty, missing or non-integer values all give null; surrounding spaces are stripped,
            // so " 42 " gives 42.
            if (int.TryParse(ChargementParametreApplication(parametreNom).Trim(), out int lParametreValeur))
            {
                return lParametreValeur;
            }
            return null;
        }

        /// <summary>
        /// Chargement d'un paramètre d'application Decimal
        /// </summary>
        /// <param name="parametreNom"></param>
        public static decimal ChargementParametreApplicationToDecimal(string parametreNom)
        {
            return Conversion.TextToDecimal(ChargementParametreApplication(parametreNom));
        }

        #endregion // Gestion des paramètres de l'application

        #region Gestion des versions

        /// <summary>
        /// Paramètres du fichier appsettings.json placé à côté du programme
        /// </summary>
        public static IConfiguration Configuration { get; } = new ConfigurationBuilder()
            .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
            .AddJsonFile("appsettings.json", optional: false)
            .Build();

        /// <summary>
        /// Url du serveur Jalranex
        /// </summary>
        public static string JalranexApiUrl = Configuration["Jalranex:ApiUrl"];
        public static string JalranexSoftwareGuid = Configuration["Jalranex:SoftwareGuid"];
        
        /// <summary>
        /// Indique si une nouvelle version de l'application est disponible
        /// </summary>
        public static async Task<bool> ExistenceNouvelleVersion()
        {
            // Runs on a thread-pool thread so a slow network call does not block the UI thread
            // that awaits it.
            return await Task.Run(async () =>
            {
                bool lNouvelleVersionDisponible = false;

                try
                {
                    //
                    // Le url Jalranex API
                    //
                    using RestClient lClient = new (JalranexApiUrl);
                    RestRequest lRequest = new ("software/version");
                    lRequest.AddParameter("SoftwareGuid", JalranexSoftwareGuid);
                    // Retourner la dernière version
                    RestResponse<DTOSoftwareVersion> lResponse = await lClient.ExecuteGetAsync<DTOSoftwareVersion>(lRequest);
                    // Vérifier si les données ont bien été récupérées
                    if (lResponse.IsSuccessful 
                        && lResponse.Data != null
                        && !string.IsNullOrEmpty(lResponse.Data.LatestVersion)
                        && lResponse.Data.LatestVersion.Length >= 5
                        && lResponse.Data.LatestVersion != "0.0.0")
                    {
                        //
                        // Retourner la version de l'assembly
                        Version lVersion = Assembly.GetExecutingAssembly().GetName().Version;
                        // The local version is rebuilt the same way as in Initialisation so that
                        // both sides of the comparison share the three-part format.
                        if (lVersion != null)
                        {
                            string lVersionLocale = lVersion.Major.ToString()
                                + "." + lVersion.Minor.ToString()
                                + "." + lVersion.Build.ToString();

                            long lValVersionLocale = VersionNumerique(lVersionLocale);
                            long lValVersionJalranexAPI = VersionNumerique(lResponse.Data.LatestVersion);
                            // A newer version is reported only when the server's value is strictly
                            // greater; equal or older versions return false.
                            if (lValVersionLocale < lValVersionJalranexAPI)
                            {
                                lNouvelleVersionDisponible = true;
                            }
                        }
                    }
                }
                catch (Exception) 
                {
                }

                return lNouvelleVersionDisponible;
            });
        }

        /// <summary>
        /// (Public) Retourner la conversion des versions en valeurs numériques pour compariason
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static long VersionNumerique(string version)
        {
            // Initialiser le résultat à zéro
            long lResultatNumerique = 0;

            // Valider le résultat
            if (!string.IsNullOrEmpty(version))
            {
                // Extraire les parties numériques
                string[] lParties = version.Split('.').Select(x => x.Trim()).ToArray();
                // Valider les parties numériques
                if (lParties.Length == 3)
                {
                    // Exemple : Conversion de "2.5.49" en entier
                    // Partie 1 : "2" * 10^6 = "2000000"
                    // Partie 2 : "5" * 10^3 = "5000"
                    // Partie 3 : "49" * 10^0 = "49"
                    // Résultat : "2000000" + "5000" + "49" = "2005049"
                    int lNumero = 0;
                    // Each part weighs a thousand times the next, so parts must stay below 1000 to
                    // keep the order: "1.2.3" gives 1002003 and "1.10.0" gives 1010000.
                    foreach (var lPartie in lParties)
                    {   // Valider si la partie est un numérique
                        // Negative parts parse and lower the total, for example "1.-1.0" gives
                        // 999000.
                        if (int.TryParse(lPartie, out int lPartieTemp))
                        {
                            // Calculer la partie
                            lResultatNumerique += lPartieTemp * Convert.ToInt64(Math.Pow(10, (2 - lNumero) * 3));
                        }
                        else
                        {   // Non numérique, résultat est zéro
                            // One non-numeric part zeroes the whole value; a string without
                            // exactly three parts also yields 0, which sorts below any real
                            // version.
                            lResultatNumerique = 0;
                            return lResultatNumerique;
                        }

                        // Incrément de la partie en cours
                        lNumero += 1;
                    }
                }
            }

            return lResultatNumerique;
        }

        #endregion // Gestion des versions
    }
}
