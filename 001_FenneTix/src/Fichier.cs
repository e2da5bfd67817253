/*
 * Checks whether an existing file can be opened exclusively, and opens a file with the application
 * the system associates with it.
 */
using System.Diagnostics;

namespace FenneTix
{
    public static class Fichier
    {
        //Controle Fichier Ouverture en Lecture/Ecriture
        public static bool TestOuvertureEcriture(string nomFichier)
        {
            FileInfo f = new FileInfo(nomFichier);
            FileStream? stream = null;
            //-- on test l'existence du fichier.
            if (!f.Exists)
                return true;

            // FileShare.None makes the open fail with IOException while another process holds the
            // file; finally closes a successful stream so the test itself leaves no lock.
            try
            {
                stream = f.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return false;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return true;
        }

        /// <summary>
        /// Démarre une application par défaut windows
        /// </summary>
        public static void DemarrerProcessWindows(string fichier)
        {
            Process.Start(new ProcessStartInfo(fichier) { UseShellExecute = true });
        }
    }
}
