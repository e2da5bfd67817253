/*
 * Holds application-wide settings (application name, executable name, support address and version)
 * in one shared Session object reached through ApplicationInstanceSession. The executable name is
 * read from the assembly when the object is built, while ApplicationNom stays null until a caller
 * assigns it.
 */
using System.Reflection;
namespace FenneTix
{
    public class Session
    {
        private static Session _instance = null;
        private static readonly object padlock = new object();

        private string _ApplicationNom;
        private string _ApplicationNomExecutable;
        private string _ApplicationVersion = "";
        private string _SupportEmail = "support@editeur.example";

        public Session()
        {
            // GetExecutingAssembly returns the assembly containing this class, so the name comes
            // from that assembly, not necessarily from the entry executable.
            _ApplicationNomExecutable = Assembly.GetExecutingAssembly().GetName().Name;
        }

        public static Session ApplicationInstanceSession
        {
            get
            {
                // The lock makes the null check and the creation atomic, so threads reading the
                // property at once all get the same instance.
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new Session();
                    }
                    return _instance;
                }
            }
        }
        #region Getter Setter

        /// <summary>
        /// Nom de l'application courrante
        /// </summary>
        public string ApplicationNom
        {
            get { return _ApplicationNom; }
            set { _ApplicationNom = value; }
        }

        /// <summary>
        /// Nom de l'executable de l'application courrante
        /// </summary>
        public string ApplicationNomExecutable
        {
            get { return _ApplicationNomExecutable; }
            set { _ApplicationNomExecutable = value; }
        }

        /// <summary>
        /// Adresse email support application
        /// </summary>
        public string SupportEmail
        {
            get { return _SupportEmail; }
            set { _SupportEmail = value; }
        }

        #endregion Getter Setter

        #region Properties

        /// <summary>
        /// Version de l'application courrante
        /// </summary>
        public string ApplicationVersion
        {
            get { return _ApplicationVersion; }
        }

        #endregion Properties
    }
}
