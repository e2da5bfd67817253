/*
 * Static helpers that show modal error message boxes in three forms: a plain message, an
 * exception's message, or both joined by a newline. A shared extra text is also kept here for
 * FenErreur's report.
 */
using System;
using System.Windows.Forms;

namespace FenneTix.Erreur
{
    ///<summary>
    /// Affichage d'erreur à l'utilisateur dans une boîte de message.
    /// </summary>
    public static class GestionErreur
    {
        /// <summary>
        /// Shared application-wide and null until set; FenErreur adds it to its manual report.
        /// </summary>
        public static string InfoComplementaire { get; set; }
        public static void Erreur(string Message)
        {
            MessageBox.Show(Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static void Erreur(Exception excp)
        {
            // A null exception throws when its Message is read.
            MessageBox.Show("Erreur technique" + Environment.NewLine + excp.Message, "Erreur technique", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

        }

        public static void Erreur(string Message, Exception excp)
        {
            MessageBox.Show(Message + Environment.NewLine + excp.Message, "Erreur technique", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
    }
}
