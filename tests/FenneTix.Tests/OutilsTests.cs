using FenneTix;
using FenneTix.Fenetres;
using static FenneTix.OutilDates;

namespace FenneTix.Tests
{
    public class ChainesTests
    {
        [Fact]
        public void Textes_separateurs_troncature_et_nettoyage()
        {
            Assert.Equal("a, b", Chaines.AjoutChaineSeparateur("a", "b", ", "));
            Assert.Equal("b", Chaines.AjoutChaineSeparateur("", "b", ", "));
            // With true the text is trimmed before cutting to 4 characters. Without it, the first
            // 4 raw characters are kept, spaces included. Null gives "".
            Assert.Equal("abc", Chaines.Truncate("  abc  ", 4, true));
            Assert.Equal("  ab", Chaines.Truncate("  abc  ", 4));
            Assert.Equal("", Chaines.Truncate(null, 4));
            // Everything but digits is dropped, including the leading plus sign.
            Assert.Equal("0470123456", Chaines.KeepOnlyDigits("+0470/12.34.56"));
            Assert.Equal("Liege ete", Chaines.RemoveAccents("Liège été"));
            Assert.Equal("héllo", Chaines.Base64Decode(Chaines.Base64Encode("héllo")));
        }

        [Fact]
        public void Emails_et_urls()
        {
            Assert.True(Chaines.ValidationFormatEmail("jean.dupont@exemple.be"));
            Assert.False(Chaines.ValidationFormatEmail("jean dupont@exemple.be", false));
            Assert.False(Chaines.ValidationFormatEmail("jean@"));
            // Both ";" and "," separate addresses and a trailing separator is accepted. One bad
            // entry makes the whole list fail.
            Assert.True(Chaines.ValidationFormatEmailMultiple("a@b.be; c@d.fr,"));
            Assert.False(Chaines.ValidationFormatEmailMultiple("a@b.be; pas-un-email"));
            Assert.True(Chaines.ValidationFormatURL("www.exemple.be"));
            Assert.True(Chaines.ValidationFormatURL("https://www.exemple.be"));
            Assert.False(Chaines.ValidationFormatURL("https://www.exe mple.be"));
            Assert.False(Chaines.ValidationFormatURL("www.exe mple.be"));
            // The first and last characters of the local part and of the domain name stay visible,
            // along with the extension. A two-letter local part gives a fully masked "*@*.*". Text
            // without "@" becomes stars of the same length.
            Assert.Equal("j**n@e******.be", Chaines.MaskEmail("jean@exemple.be"));
            Assert.Equal("*@*.*", Chaines.MaskEmail("jo@exemple.be"));
            Assert.Equal("*****", Chaines.MaskEmail("jeann"));
        }

        [Fact]
        public void Listes_csv()
        {
            // Empty items between doubled separators are dropped after trimming.
            Assert.Equal(new[] { "a", "b", "c" }, Chaines.SplitAndTrimCsv(" a ; b,, c "));
            Assert.Empty(Chaines.SplitAndTrimCsvToList("  "));
            // Items that are not integers are skipped silently, not reported.
            Assert.Equal(new List<int> { 1, 3 }, Chaines.SplitAndTrimCsvToListInt("1, x, 3"));
            // Empty strings are left out of the joined text. A null list gives "".
            Assert.Equal("a,b", Chaines.ListToCsv(new List<string> { "", "a", "b" }));
            Assert.Equal("1;2", Chaines.ListToCsv(new List<int> { 1, 2 }, ";"));
            Assert.Equal("", Chaines.ListToCsv((List<int>)null));
        }
    }

    public class ConversionTests
    {
        [Fact]
        public void Textes_en_nombres_heures_et_dates()
        {
            // Space and comma both act as thousands separators. TextToDecimal returns 0 on bad
            // text, whereas TextToDecimalOrNull throws FormatException and gives null only for
            // empty text.
            Assert.Equal(1234.50m, Conversion.TextToDecimal("1 234.50"));
            Assert.Equal(1234.50m, Conversion.TextToDecimal("1,234.50"));
            Assert.Equal(0m, Conversion.TextToDecimal("abc"));
            Assert.Null(Conversion.TextToDecimalOrNull(""));
            Assert.Equal(12.5m, Conversion.TextToDecimalOrNull("12.5"));
            Assert.Throws<FormatException>(() => Conversion.TextToDecimalOrNull("x"));
            Assert.Equal(2.25d, Conversion.TextToDouble("2.25"));
            Assert.True(Conversion.IsIntValue("2.0"));
            Assert.False(Conversion.IsIntValue("2.5"));
            Assert.Equal("1234.50", Conversion.DecimalToText(1234.50m));
            Assert.Equal(new TimeSpan(8, 30, 0), Conversion.TextToTimeSpan("08:30"));
            // Hours must have two digits. "8:30" yields TimeSpan.Zero rather than an error.
            Assert.Equal(TimeSpan.Zero, Conversion.TextToTimeSpan("8:30"));
            // The day part is dropped: 1 day 2:10:05 gives "02:10". Seconds appear only with true.
            Assert.Equal("02:10", Conversion.TimeSpanToText(new TimeSpan(1, 2, 10, 5)));
            Assert.Equal("02:10:05", Conversion.TimeSpanToText(new TimeSpan(2, 10, 5), true));
            Assert.Equal(new DateTime(2006, 10, 17), Conversion.TextToDateTime("2006-10-17", '-'));
            // An impossible month yields DateTime.MinValue, not an exception.
            Assert.Equal(DateTime.MinValue, Conversion.TextToDateTime("2006-13-17", '-'));
        }

        [Fact]
        public void Timestamps()
        {
            // 86401 is one day (86400 s) plus one second. The 750 ms are dropped in both modes,
            // and on the way back 86401999 ms loses its last 999 ms.
            var utc = new DateTime(1970, 1, 2, 0, 0, 1, 750, DateTimeKind.Utc);
            Assert.Equal(86401L, Conversion.DateTimeToTimestamp(utc));
            Assert.Equal(86401000L, Conversion.DateTimeToTimestamp(utc, true));
            // The result is compared after ToUniversalTime, so the check holds whatever the local
            // time zone is.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc), Conversion.TimestampToDateTime(86401).ToUniversalTime());
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc), Conversion.TimestampToDateTime(86401999, true).ToUniversalTime());
        }
    }

    public class OutilDatesTests
    {
        [Fact]
        public void Paques_et_jours_feries_belges()
        {
            // The mobile holidays below follow from Easter: Monday is +1 day, Ascension +39, Whit
            // Monday +50.
            Assert.Equal(new DateTime(2024, 3, 31), GetEasterDate(2024));
            Assert.Equal(new DateTime(2025, 4, 20), GetEasterDate(2025));
            // Fêtes fixes (dont le 21 juillet 2024, un dimanche) et mobiles (lundi de Pâques, Ascension, lundi de Pentecôte)
            foreach (var ferie in new[] { "2024-01-01", "2024-05-01", "2024-07-21", "2024-08-15", "2024-11-01", "2024-11-11", "2024-12-25", "2024-04-01", "2024-05-09", "2024-05-20" })
            {
                // AddHours(15) checks that the time of day is ignored. A holiday on a Sunday is
                // reported as a holiday, not as Dimanche. The following Monday stays a working
                // day.
                Assert.Equal(EnumDateType.JourFérié, TestDateType(DateTime.Parse(ferie).AddHours(15)));
            }
            Assert.Equal(EnumDateType.Samedi, TestDateType(new DateTime(2024, 3, 16)));
            Assert.Equal(EnumDateType.Dimanche, TestDateType(new DateTime(2024, 3, 17)));
            Assert.Equal(EnumDateType.JourOuvrable, TestDateType(new DateTime(2024, 3, 29)));
            Assert.Equal(EnumDateType.JourOuvrable, TestDateType(new DateTime(2024, 7, 22)));
        }

        [Fact]
        public void Prochain_jour_ouvrable()
        {
            // A date that is already a working day is returned as is.
            Assert.True(RechercheProchainJourOuvrable(new DateTime(2024, 3, 29), out DateTime? vendredi));
            Assert.Equal(new DateTime(2024, 3, 29), vendredi);
            // Samedi, dimanche de Pâques puis lundi de Pâques: le mardi
            Assert.True(RechercheProchainJourOuvrable(new DateTime(2024, 3, 30), out DateTime? apresPaques));
            Assert.Equal(new DateTime(2024, 4, 2), apresPaques);
        }

        [Fact]
        public void Periodes()
        {
            var debut = new DateTime(2024, 3, 1);
            var fin = new DateTime(2024, 3, 31);
            // The end date counts for its whole day: 23:00 on it is inside, midnight of the next
            // day outside.
            Assert.True(VerificationDateDansPeriode(new DateTime(2024, 3, 31, 23, 0, 0), debut, fin));
            Assert.False(VerificationDateDansPeriode(new DateTime(2024, 4, 1), debut, fin));
            // By default an end later on the same day is accepted. The false argument rejects the
            // same pair, and an end before the start is always rejected.
            Assert.True(VerificationPeriode(debut, debut.AddHours(5)));
            Assert.False(VerificationPeriode(debut, debut.AddHours(5), false));
            Assert.False(VerificationPeriode(fin, debut));
            // The period is year × 100 + month, e.g. 2024 and 11 give 202411.
            Assert.Equal(202403, Periode(debut));
            Assert.Equal(202411, Periode(2024, 11));
            // Only months are counted, days ignored. The later date comes first.
            Assert.Equal(2, GetMonthDifference(new DateTime(2024, 3, 31), new DateTime(2024, 1, 1)));
            Assert.Equal(new DateTime(2024, 2, 29), CalculDateFinMois(2024, 2));
            // The search for the next Monday crosses the end of a leap February.
            Assert.Equal(new DateTime(2024, 3, 4), GetNextWeekday(new DateTime(2024, 2, 28), DayOfWeek.Monday));
            Assert.Equal(fin, DateMaximum(debut, fin));
            Assert.Equal(debut, DateMinimum(debut, fin));
            // A null second date is ignored rather than treated as smaller.
            Assert.Equal(fin, DateMinimum(fin, null));
        }
    }

    public class ValidationTests
    {
        [Fact]
        public void Url_periode_et_decimales()
        {
            // The scheme is optional, but a space anywhere makes the URL invalid.
            Assert.True(Validation.ValidationFormatURL("exemple.be/page"));
            Assert.True(Validation.ValidationFormatURL("https://exemple.be/page"));
            Assert.False(Validation.ValidationFormatURL("https://exemple .be"));
            Assert.False(Validation.ValidationFormatURL("exemple .be"));
            Assert.True(Validation.ValidationPeriode(new DateTime(2024, 1, 1), new DateTime(2024, 1, 1)));
            Assert.False(Validation.ValidationPeriode(new DateTime(2024, 1, 2), new DateTime(2024, 1, 1)));
            // True means the value has more decimals than allowed: 3 decimals against a limit of
            // 2.
            Assert.True(Validation.ValidationNombreDecimales(1.234m, 2));
            Assert.False(Validation.ValidationNombreDecimales(1.23m, 2));
        }
    }

    public class FichiersTests
    {
        [Fact]
        public void Fichier_ouvert_ailleurs_n_est_pas_ouvrable_en_ecriture()
        {
            string nom = Path.GetTempFileName();
            try
            {
                // FileShare.None locks the file. The test reports it unwritable while locked,
                // writable once released, and a missing file counts as writable.
                using (new FileStream(nom, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Assert.False(Fichier.TestOuvertureEcriture(nom));
                }
                Assert.True(Fichier.TestOuvertureEcriture(nom));
                Assert.True(Fichier.TestOuvertureEcriture(nom + ".absent"));
            }
            finally { File.Delete(nom); }
        }

        [Fact]
        public void Parametres_utilisateurs_enregistres_puis_relus()
        {
            // A unique company name gives a fresh settings folder. The finally block deletes every
            // folder starting with that name.
            string societe = "FenneTixTests" + Guid.NewGuid().ToString("N");
            var parametres = new ParametresUtilisateurs(societe, "Produit");
            try
            {
                // Before the first save the file name is empty, not a path to a missing file.
                Assert.Equal(string.Empty, parametres.NomFichierParametre("Grille"));
                parametres.Enregistrement("Grille", "<Layout />");
                Assert.True(File.Exists(parametres.NomFichierParametre("Grille")));
                Assert.Equal("<Layout />", parametres.Chargement("Grille"));
            }
            finally
            {
                string fichier = parametres.NomFichierParametre("Grille");
                if (fichier.Length > 0) File.Delete(fichier);
                string commun = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                foreach (var rep in Directory.GetDirectories(commun, societe + "*")) Directory.Delete(rep, true);
            }
        }
    }
}
