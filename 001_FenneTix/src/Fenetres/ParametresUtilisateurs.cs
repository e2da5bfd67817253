using FenneTix.Erreur;
using System;
using System.IO;

namespace FenneTix.Fenetres
{
    /// <summary>
    /// Gestion des paramètres utilisateurs de l'application
    /// </summary>
    public class ParametresUtilisateurs
    {
        private string _Societe;
        private string _Produit;
        private string _Repertoire;

        /// <summary>
        /// Constructeur de la classe ParametresUtilisateurs
        /// </summary>
        /// <param name="Societe">le nom de la société</param>
        /// <param name="Produit">le nom du produit</param>
        public ParametresUtilisateurs(string Societe, string Produit)
        {
            _Societe = Societe;
            _Produit = Produit;

            // Settings sit in the machine-wide data folder shared by all users. For company A and
            // product B the folder is <CommonApplicationData>\A\B.
            string pathParentRepertoir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            _Repertoire = _Societe + "\\" + _Produit;
            _Repertoire = Path.Combine(pathParentRepertoir, _Repertoire);

            try
            {
                // This creates missing parent folders and does nothing if the folder already
                // exists. On failure the error is reported and construction still completes.
                Directory.CreateDirectory(_Repertoire);
            }
            catch (Exception ex)
            {
                GestionErreur.Erreur("Erreur lors de la création du répertoire des paramètres de l'application.", ex);
            }
        }

        /// <summary>Enregistrement du fichier de paramètre utilisateur</summary>
        /// <param name="NomParametre" type="string">
        ///     <para>
        /// le nom du parametre
        /// </para>
        /// </param>
        /// <param name="ValeurParametre" type="string">
        ///     <para>
        /// La valeur à enregistrer
        /// </para>
        /// </param>
        public void Enregistrement(string NomParametre, string ValeurParametre) 
        {
            try
            {
                // The value is written as-is to <name>.xml, replacing any earlier file.
                File.WriteAllText(Path.Combine(_Repertoire, NomParametre + ".xml"), ValeurParametre);
            }
            catch (Exception ex)
            {
                GestionErreur.Erreur("Erreur lors l'enregistrement du paramètre de l'application: " + NomParametre, ex);
            }
        }

        /// <summary>Chargement d'un paramètre utilisateur</summary>
        /// <param name="NomParametre" type="string">
        ///     <para>
        /// Le nom du paramètre
        /// </para>
        /// </param>
        public string Chargement(string NomParametre)
        {
            string returnValue = string.Empty;

            try
            {
                // A missing or unreadable file is reported and yields an empty string, the same
                // result as a saved empty value.
                returnValue = File.ReadAllText(Path.Combine(_Repertoire, NomParametre + ".xml"));
            }
            catch (Exception ex)
            {
                GestionErreur.Erreur("Erreur lors l'enregistrement du paramètre de l'application: " + NomParametre, ex);
            }

            return returnValue;
        }

        /// <summary>Nom du fichier de paramètre</summary>
        /// <param name="NomParametre" type="string">
        ///     <para>
        /// Le nom du paramètre
        /// </para>
        /// </param>
        public string NomFichierParametre(string NomParametre)
        {
            string FullFileName = Path.Combine(_Repertoire, NomParametre + ".xml");

            // An empty result means no file exists. Callers can test this before Chargement to
            // avoid its error report.
            if (!File.Exists(FullFileName))
                FullFileName = string.Empty;

            return FullFileName;
        }
    }
}
