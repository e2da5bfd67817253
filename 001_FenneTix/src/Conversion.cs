using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using FenneTix.Controles.MaskedTimeBox;
using Telerik.WinControls.UI.MaskedEdit;
using System;
/*
Ici c'est du lourdingue de chez lourdingue
A chaque fois qu'on utilise un RadMaskedEditBox pour les décimals
il faut y mettre un evenement pour formater la valeur en texte et
un autre pour récupérer la valeur en texte.

De plus comme les radmaskededitbox doivent avoir un format de culture FR pour l'affichage,
il faut changer temporairement la culture du thread en US pour que le parse reconnaisse la virgule
comme séparateur décimal.

Il est impossible d'heriter de RadMaskedEditBox pour en créer un nouveau avec les attributs
adaptés (DataBinding) et le surligon de collone sélectionnée

*/

namespace FenneTix
{
    /// <summary>
    /// Static helpers for text, number, time and date conversions. They also provide handlers for
    /// Binding.Format and Binding.Parse on RadMaskedEditBox fields. The Format handlers write
    /// invariant text with a "." decimal point, and the Parse handlers read the control's displayed
    /// text back.
    /// </summary>
    public static class Conversion
    {
        /// <summary>
        /// Null or empty input gives null. Any other text goes to decimal.Parse with the invariant
        /// culture, so "12.5" gives 12.5. Text that does not parse throws FormatException to the
        /// caller.
        /// </summary>
        public static decimal? TextToDecimalOrNull(string? Value)
        {
            if(String.IsNullOrEmpty(Value))
            {
                return null;
            }

            // Kept so the caller's culture is put back afterwards.
            var appDifferente = Thread.CurrentThread.CurrentCulture;

            // Changement de la culture pour les chiffres virgules
            // pour pouvoir obtenir le résultat en virgule
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            decimal d;
            // The finally block restores the thread culture even when Parse throws, so a bad value
            // never leaves the thread in en-US.
            try
            {
                d = decimal.Parse(Value, CultureInfo.InvariantCulture);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = appDifferente;
            }

            return d;
        }

        /// <summary>
        /// Never throws on bad text: null or unparseable input gives 0. Regular spaces are removed
        /// first and the parse runs under en-US, so "." is the decimal point and "," a group
        /// separator. "1 234.50" and "1,234.50" both give 1234.50.
        /// </summary>
        public static decimal TextToDecimal(string? Value)
        {
            decimal d = 0;
            if (Value == null) { return d; }
            Value = Value.Replace(" ", "");
            CultureInfo appDifferente = Thread.CurrentThread.CurrentCulture;

            // Changement de la culture pour les chiffres virgules
            // pour pouvoir obtenir le résultat en virgule
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // On failure TryParse sets d to 0, which is what gets returned; the bool result is not
            // used.
            decimal.TryParse(Value, out d);
            // No try/finally here, since TryParse reports bad input through its result rather than
            // by throwing.
            Thread.CurrentThread.CurrentCulture = appDifferente;

            return d;
        }

        /// <summary>
        /// True when the value has no fractional part. Convert.ToInt64 rounds, so 2.5 becomes 2 and
        /// the comparison gives false. Null or unparseable text reads as 0 and gives true. Values
        /// outside the long range throw OverflowException.
        /// </summary>
        public static bool IsIntValue(string Value)
        {
            decimal result = TextToDecimal(Value);

            return result == Convert.ToDecimal(Convert.ToInt64(result));
        }

        /// <summary>
        /// Same rules as TextToDecimal, for double: spaces removed, en-US culture, and 0 when null
        /// or unparseable.
        /// </summary>
        public static double TextToDouble(string? Value)
        {
            double d = 0;
            if (Value == null) { return d; }
            Value = Value.Replace(" ", "");

            CultureInfo appDifferente = Thread.CurrentThread.CurrentCulture;

            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            double.TryParse(Value, out d);
            Thread.CurrentThread.CurrentCulture = appDifferente;
            return d;
        }

        /// <summary>
        /// Retourre le temps par defatut sinon le timespan obtenu par conversion de la string
        /// Format accepté: HH:MM
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static TimeSpan TextToTimeSpan(string Value)
        {
            // Stays TimeSpan.Zero unless the text is exactly five characters with numeric first
            // two and last two. The middle character is not checked. Hours and minutes up to 99
            // are accepted and carried over: "25:70" gives 1 day 2 h 10 min.
            TimeSpan result = new TimeSpan();

            if (Value.Length == 5 && int.TryParse(Value.Substring(0, 2), out int Heures) && int.TryParse(Value.Substring(3, 2), out int Minutes))
            {
                try
                {
                    result = new TimeSpan(Heures, Minutes, 0);
                }
                catch (ArgumentOutOfRangeException) { }
            }

            return result;
        }

        /// <summary>
        /// Uses the Hours, Minutes and Seconds components, so whole days are dropped: 1.02:10:00
        /// gives "02:10".
        /// </summary>
        public static string TimeSpanToText(TimeSpan value, bool DisplaySeconds = false)
        {
            string result = string.Empty;

            if (!DisplaySeconds)
            {
                result = string.Format("{0:D2}:{1:D2}", value.Hours, value.Minutes);
            }
            else
            {
                result = string.Format("{0:D2}:{1:D2}:{2:D2}", value.Hours, value.Minutes, value.Seconds);
            }

            return result;
        }

        /// <summary>
        /// Conversion d'un Decimal en texte en culture invariante
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string DecimalToText(decimal Value)
        {
            // Invariant output has a "." decimal point and no group separators, and it keeps the
            // decimal's scale: 1234.50m gives "1234.50".
            return Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Conversion d'un Decimal en Double
        /// la conversion est necessaire pour les datatables
        /// les data tables exigent des types standards et non pas des transtypages
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static double DecimalToDouble(decimal Value)
        {
            // Precision beyond what a double holds, about 15 to 17 significant digits, is lost.
            return Convert.ToDouble(Value);
        }

        /// <summary>
        /// Fonction qui converti la donnée decimal en TEXT pour permettre son affichage
        /// dans les PropertyMapping du binding Decimal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxDecimalBindingFormat(object sender, ConvertEventArgs e)
        {
            // Values that are not decimal pass through unchanged.
            if (e.Value is decimal)
            {
                decimal value = (decimal)e.Value;
                e.Value = Conversion.DecimalToText(value);
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée NULLABLE decimal en TEXT pour permettre son affichage
        /// dans les PropertyMapping du binding Nullable Decimal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxNullableDecimalBindingFormat(object sender, ConvertEventArgs e)
        {
            // A boxed decimal? is either null or a boxed decimal, so the type test matches plain
            // decimals too. Null and every other type become an empty string, which leaves the
            // field blank.
            if (e.Value != null && e.Value is decimal?)
            {
                decimal? value = (decimal?)e.Value;
                e.Value = Conversion.DecimalToText(value.Value);
            }
            else
            {
                e.Value = String.Empty;
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée INT32 en TEXT pour permettre son affichage
        /// dans les PropertyMapping du binding INT32
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxInt32BindingFormat(object sender, ConvertEventArgs e)
        {
            // The int converts implicitly to decimal, so 42 is written as "42". Values of other
            // types are left as they are.
            if (e.Value != null && e.Value is int)
            {
                int value = (int)e.Value;
                e.Value = Conversion.DecimalToText(value);
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TEXT en DECIMAL en enlevant les espaces de mise en forme.
        /// On ne tient pas compte de la détermination de la taille du nombre par rapport ) la taille du modèle.
        /// Exemple un 00,00 avec le nombre 222,225 donnera 222,22  avec TruncateDecimal (4 dans l'exemple).
        /// Voir le résultat de Parse.
        /// 
        /// Pour que la conversion TEXT vers DECIMAL soit correcte il faut "précalculer" la culture 
        /// et indiquer setter "en-US" pour parser les décimaux avec des points ainsi que
        /// le format "F" pour avoir les 2 chiffres aprés la virgule est non pas un seul .
        /// (Ex F : 5.00 au lieu de 0,00)
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxDecimalBindingParse(object sender, ConvertEventArgs e)
        {
            // The text is read from the control instead of from e.Value. If the sender is not a
            // Binding, or its control is not a RadMaskedEditBox, e.Value is left untouched.
            Binding b = sender as Binding;

            if (b != null)
            {
                RadMaskedEditBox ctrl = b.Control as RadMaskedEditBox;

                if (ctrl != null)
                {
                    string value = ctrl.Text;
                    // Text that does not parse becomes 0 rather than an error.
                    e.Value = Conversion.TextToDecimal(value);
                }
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TEXT en DECIMAL nullable en enlevant les espaces de mise en forme.
        /// On ne tient pas compte de la détermination de la taille du nombre par rapport ) la taille du modèle.
        /// Exemple un 00,00 avec le nombre 222,225 donnera 222,22  avec TruncateDecimal (4 dans l'exemple).
        /// Voir le résultat de Parse.
        /// 
        /// Pour que la conversion TEXT vers DECIMAL soit correcte il faut "précalculer" la culture 
        /// et indiquer setter "en-US" pour parser les décimaux avec des points ainsi que
        /// le format "F" pour avoir les 2 chiffres aprés la virgule est non pas un seul .
        /// (Ex F : 5.00 au lieu de 0,00)
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxNullableDecimalBindingParse(object sender, ConvertEventArgs e)
        {
            Binding b = sender as Binding;

            if (b != null)
            {
                RadMaskedEditBox ctrl = b.Control as RadMaskedEditBox;

                if (ctrl != null)
                {
                    // A null control value pushes null to the data source; otherwise even empty
                    // text is parsed and stored as 0.
                    if (ctrl.Value != null)
                    {
                        string value = ctrl.Text;
                        e.Value = Conversion.TextToDecimal(value);
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TEXT en INT32 en enlevant les espaces et les virgules de mise en forme.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxInt32BindingParse(object sender, ConvertEventArgs e)
        {
            Binding b = sender as Binding;

            if (b != null)
            {
                RadMaskedEditBox ctrl = b.Control as RadMaskedEditBox;

                if (ctrl != null)
                {
                    // Spaces and commas are stripped, so "1,234" gives 1234. Convert.ToInt32
                    // throws FormatException on empty or non-integer text such as "12.5", and
                    // OverflowException beyond the Int32 range. Neither is caught in this handler.
                    string value = ctrl.Text.Replace(" ", "").Replace(",", "");
                    e.Value = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TEXT en INT32 nullable en enlevant les espaces et les virgules de mise en forme.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxNullableInt32BindingParse(object sender, ConvertEventArgs e)
        {
            Binding b = sender as Binding;

            if (b != null)
            {
                RadMaskedEditBox ctrl = b.Control as RadMaskedEditBox;

                if (ctrl != null)
                {
                    if (ctrl.Value != null)
                    {
                        string value = ctrl.Text.Replace(" ", "").Replace(",","");
                        // Same stripping and exceptions as the non-nullable Int32 handler; only a
                        // null control value maps to null.
                        e.Value = Convert.ToInt32(value);
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TimeSpan en TEXT pour permettre son affichage
        /// dans les PropertyMapping du binding TimeSpan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxTimeBindingFormat(object sender, ConvertEventArgs e)
        {
            // Written as HH:MM without seconds, matching the five-character format TextToTimeSpan
            // expects back.
            if (e.Value is TimeSpan)
            {
                TimeSpan value = (TimeSpan)e.Value;
                e.Value = Conversion.TimeSpanToText(value);
            }
        }

        /// <summary>
        /// Fonction qui converti la donnée TEXT (format HH:MM) en TimeSpan.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RadMaskedEditBoxTimeBindingParse(object sender, ConvertEventArgs e)
        {
            // MaskedTimeBox is tried before RadMaskedEditBox. Both are parsed as HH:MM, and text
            // that is not exactly five characters gives TimeSpan.Zero.
            Binding? b = sender as Binding;

            if (b != null)
            {
                MaskedTimeBox? ctrl = b.Control as MaskedTimeBox;

                if (ctrl != null)
                {
                    string value = ctrl.Text;
                    e.Value = Conversion.TextToTimeSpan(value);
                }
                else
                {
                    RadMaskedEditBox? ctrlv2 = b.Control as RadMaskedEditBox;
                    if (ctrlv2 != null)
                    {
                        string value = ctrlv2.Text;
                        e.Value = Conversion.TextToTimeSpan(value);
                    }
                }
            }
        }

        #region Timestamp

        /// <summary>
        /// The value is converted to UTC first, and a Kind of Unspecified is treated as local time.
        /// Integer division drops the sub-second part, so with Milliseconds the result is always a
        /// multiple of 1000: 1.75 s after the epoch gives 1, or 1000.
        /// </summary>
        public static long DateTimeToTimestamp(DateTime value, bool Milliseconds = false)
        {
            var dt = value.ToUniversalTime();
            var result = (dt.Ticks - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks) / TimeSpan.TicksPerSecond;

            if (Milliseconds)
            {
                result *= 1000L;
            }

            return result;
        }

        /// <summary>
        /// With Milliseconds the value is divided by 1000 first, dropping the remainder, so 1500
        /// gives one second after the epoch. The result is converted to local time.
        /// </summary>
        public static DateTime TimestampToDateTime(long value, bool Milliseconds = false)
        {
            long timestamp = value;
            if (Milliseconds)
            {
                timestamp = timestamp / 1000L;
            }

            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(timestamp * TimeSpan.TicksPerSecond).ToLocalTime();
        }

        #endregion Timestamp

        /// <summary>
        /// Fonction pour creer une date à partir d'un string et d'un séparateur à préciser
        /// Exemple: string 2006-10-17 avec le séparateur '-'
        /// Les éléments sont lus dans l'ordre année, mois, jour
        /// </summary>
        /// <param name="dateString">string à analyer</param>
        /// <param name="splitChar">séparateur de texte dans string</param>
        /// <returns>Date</returns>
		public static DateTime TextToDateTime(string dateString, char splitChar)
        {
            // Any failure returns DateTime.MinValue: fewer than three parts, a non-numeric part,
            // or an impossible date such as month 13. Parts after the third are ignored, and the
            // order is always year, month, day.
            var result = new DateTime();
            try
            {
                var dates = new List<int>();
                foreach (var s in dateString.Split(splitChar).ToList())
                {
                    dates.Add(int.Parse(s));
                }

                result = new DateTime(dates[0], dates[1], dates[2]);
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }
    }
}
