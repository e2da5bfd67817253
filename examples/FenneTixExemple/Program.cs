using FenneTix;
using FenneTix.ViesApi;

namespace FenneTixExemple
{
    /// <summary>
    /// Exemple d'appel de la bibliothèque FenneTix : quelques outils et un contrôle de numéro de TVA par VIES.
    /// Argument facultatif : l'adresse du service VIES (par défaut le serveur de remplacement local).
    /// </summary>
    internal static class Program
    {
        static int Main(string[] args)
        {
            // Chaînes
            Console.WriteLine("Chaines.AjoutChaineSeparateur : " + Chaines.AjoutChaineSeparateur("Dupont", "Marie", ", "));
            Console.WriteLine("Chaines.RemoveAccents         : " + Chaines.RemoveAccents("Liège, Société"));
            Console.WriteLine("Chaines.ValidationFormatEmail : " + Chaines.ValidationFormatEmail("marie.dupont@exemple.be"));
            Console.WriteLine("Chaines.KeepOnlyDigits        : " + Chaines.KeepOnlyDigits("BE 0202.239.951"));

            // Dates
            Console.WriteLine("OutilDates.GetEasterDate(2025): " + OutilDates.GetEasterDate(2025).ToString("dd/MM/yyyy"));
            if (OutilDates.RechercheProchainJourOuvrable(new DateTime(2025, 12, 25), out DateTime? lJourOuvrable))
            {
                Console.WriteLine("Prochain jour ouvrable        : " + lJourOuvrable.Value.ToString("dd/MM/yyyy"));
            }
            Console.WriteLine("OutilDates.Periode            : " + OutilDates.Periode(new DateTime(2025, 3, 15)));

            // Conversions
            Console.WriteLine("Conversion.TextToDecimal      : " + Conversion.TextToDecimal("1 234.56"));
            Console.WriteLine("Conversion.TimeSpanToText     : " + Conversion.TimeSpanToText(new TimeSpan(8, 30, 0)));
            Console.WriteLine("Conversion.DateTimeToTimestamp: " + Conversion.DateTimeToTimestamp(new DateTime(2025, 1, 1, 0, 0, 0, DateTimeKind.Utc)));

            // Contrôle du numéro de TVA par le service VIES
            ViesApi.BaseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5082/";
            int lCodeRetour = 0;
            foreach (string lNumeroTva in new[] { "BE0202239951", "BE0999999999" })
            {
                ViesApi lVies = new ViesApi(lNumeroTva);
                var lResultat = lVies.ValidationNumeroTvaVIES();
                // Un appel en échec ne donne qu'un avertissement, sans réponse du service.
                if (!lResultat.Messages.HasWarning)
                {
                    Console.WriteLine("VIES " + lNumeroTva + " : " + (lResultat.Resultat.isValid ? "valide" : "invalide")
                        + " (" + lResultat.Resultat.name + ", " + lResultat.Resultat.requestDate + ")");
                }
                else
                {
                    lCodeRetour = 1;
                }
                foreach (var lMessage in lResultat.Messages)
                {
                    Console.WriteLine("  " + lMessage.Type + " : " + lMessage.Text);
                }
            }
            return lCodeRetour;
        }
    }
}
