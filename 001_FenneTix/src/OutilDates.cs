namespace FenneTix
{
    /// <summary>
    /// Date helpers built around Belgian public holidays, weekends and AAAAMM periods.
    /// </summary>
    public static class OutilDates
    {
        /// <summary>
        /// Renvoi la date de pâque de l'année passée en paramètre
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime GetEasterDate(int year)
        {
            // Gregorian Easter computed in integer arithmetic; every division truncates.
            int a = year % 19;
            int b = year / 100;
            int c = year % 100;
            int d = b / 4;
            int e = b % 4;
            int f = (b + 8) / 25;
            int g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4;
            int k = c % 4;
            int l = (32 + 2 * e + 2 * i - h - k) % 7;
            int m = (a + 11 * h + 22 * l) / 451;
            // n is the month, 3 or 4, and p is the day. For 2024: a = 10, h = 4, l = 5, m = 0, so
            // 123 / 31 gives 3 and 123 % 31 + 1 gives 31.
            int n = (h + l - 7 * m + 114) / 31;
            int p = (h + l - 7 * m + 114) % 31 + 1;

            return new DateTime(year, n, p);
        }

        /// <summary>
        /// Déterminer si la date passée en paramétre
        /// est un Jour Off (ferie, weekend ou ouvrable)
        /// </summary>
        /// <param name="dtDate"></param>
        /// <returns></returns>
        public static EnumDateType TestDateType(DateTime dtDate)
        {
            //Définissons les variables
            EnumDateType retValue = EnumDateType.JourOuvrable;   //Valeur Retournée
            // Fixed-date holidays, rebuilt for the year of the date being tested.
            Array ferieArray;   //Prendre note:Ces jours sont fériés tous les ans 

            // Array.BinarySearch below needs the entries in ascending order, so any new date must
            // go in calendar order. A slot never assigned holds DateTime.MinValue, which sorts
            // first.
            ferieArray = Array.CreateInstance(typeof(DateTime), 8);   //Déclarons le tableau   
            ferieArray.SetValue(new DateTime(dtDate.Year, 1, 1), 0);       //Le jour de l'an
            ferieArray.SetValue(new DateTime(dtDate.Year, 5, 1), 1);       //Fête du Traveil
            ferieArray.SetValue(new DateTime(dtDate.Year, 7, 21), 3);      //Fête Natinale
            ferieArray.SetValue(new DateTime(dtDate.Year, 8, 15), 4);      //Assomption 
            ferieArray.SetValue(new DateTime(dtDate.Year, 11, 1), 5);      //Toussaint
            ferieArray.SetValue(new DateTime(dtDate.Year, 11, 11), 6);     //Armistice
            ferieArray.SetValue(new DateTime(dtDate.Year, 12, 25), 7);     //Noël

            // Only the date part is compared, so a time of day does not hide a holiday.
            if (Array.BinarySearch(ferieArray, dtDate.Date) >= 0)
            {
                retValue = EnumDateType.JourFérié;
            }
            else
            {
                DateTime dtEaster;  //Pâque
                DateTime dtLundiEaster;
                DateTime dtJeudiAscension;
                DateTime dtLundiPentecote;
                DateTime dtDimanchePentecote;
                // Movable holidays are offsets from Easter Sunday: +1 is a Monday, +39 a Thursday,
                // +49 a Sunday and +50 the Monday after it.
                dtEaster = GetEasterDate(dtDate.Year);
                dtLundiEaster = dtEaster.AddDays(1);
                dtJeudiAscension = dtEaster.AddDays(39);
                dtDimanchePentecote = dtEaster.AddDays(49);
                dtLundiPentecote = dtDimanchePentecote.AddDays(1);

                // Easter Sunday and the +49 day are Sundays but are reported as JourFérié, because
                // holidays are checked before weekends.
                if (dtDate.Date == dtEaster.Date ||
                        dtDate.Date == dtLundiEaster.Date ||
                        dtDate.Date == dtJeudiAscension.Date ||
                        dtDate.Date == dtDimanchePentecote.Date ||
                        dtDate.Date == dtLundiPentecote.Date)
                {
                    retValue = EnumDateType.JourFérié;
                }
            }

            // Weekends are tested only for days that are not holidays, so a holiday falling on a
            // Saturday stays JourFérié.
            if (retValue == EnumDateType.JourOuvrable)
            {
                if (dtDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    retValue = EnumDateType.Dimanche;
                }
                if (dtDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    retValue = EnumDateType.Samedi;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Renvoie le prochain jour ouvrable en considérant que la date de départ peut-être ou non un jour ouvrable
        /// </summary>
        /// <param name="dateDepart">DateTime</param>
        /// <returns></returns>
        public static bool RechercheProchainJourOuvrable(DateTime dateDepart, out DateTime? dateResultat)
        {
            // The start date itself is returned when it is a working day. The loop stops after 367
            // advances, and the bool says whether a working day was found. dateResultat is always
            // set to the last date tried, never null.
            int NbJourSecu = 0;
            DateTime date = dateDepart;
            bool result;

            do
            {
                result = (TestDateType(date) == EnumDateType.JourOuvrable);
                if (result == false)
                {
                    NbJourSecu++;
                    date = date.AddDays(1);
                }
            }
            while (result == false && NbJourSecu < 367);

            dateResultat = date;

            return result;
        }

        /// <summary>
        /// Vérification date correspondante à la période
        /// </summary>
        /// <param name="date">DateTime</param>
        /// <param name="periodeDateDebut">DateTime</param>
        /// <param name="periodeDateFin">DateTime</param>
        /// <returns></returns>
        public static bool VerificationDateDansPeriode(DateTime date, DateTime periodeDateDebut, DateTime periodeDateFin)
        {
            bool result = false;

            // Both bounds are inclusive, and only whole days are compared.
            if (date.Date.Ticks >= periodeDateDebut.Date.Ticks)
            {
                if (date.Date.Ticks <= periodeDateFin.Date.Ticks)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Vérification cohérence d'une période
        /// </summary>
        /// <param name="periodeDateDebut">DateTime</param>
        /// <param name="periodeDateFin">DateTime</param>
        /// <returns></returns>
        public static bool VerificationPeriode(DateTime periodeDateDebut, DateTime periodeDateFin, bool EgaliteAutorisee = true)
        {
            //S'assurer que la fin de la période vient bien après le début (certaines périodes accepte la date égale, d'autres non)
            bool result = false;

            // With EgaliteAutorisee a period may start and end on the same day; without it the end
            // must be at least one day later.
            if (EgaliteAutorisee == true)
            {
                if (periodeDateDebut.Date.Ticks <= periodeDateFin.Date.Ticks)
                {
                    result = true;
                }
            }
            else
            {
                if (periodeDateDebut.Date.Ticks < periodeDateFin.Date.Ticks)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Renvoi la date maximum
        /// </summary>
        /// <param name="date1">DateTime</param>
        /// <param name="date2">DateTime</param>
        /// <returns></returns>
        public static DateTime DateMaximum(DateTime date1, DateTime date2)
        {
            // Only days are compared; on the same day date1 is returned with its own time.
            if (DateTime.Compare(date1.Date, date2.Date) >= 0)
            {
                return date1;
            }
            else
            {
                return date2;
            }
        }

        /// <summary>
        /// Renvoi la date minimum quand la deuxième date est Nullable
        /// </summary>
        /// <param name="date1">DateTime</param>
        /// <param name="date2">DateTime?</param>
        /// <returns></returns>
        public static DateTime DateMinimum(DateTime date1, DateTime? date2)
        {
            // A null date2 gives date1, and on the same day date1 wins.
            if (date2.HasValue == true)
            {
                if (date1.Date.Ticks <= date2.Value.Date.Ticks)
                {
                    return date1;
                }
                else
                {
                    return (DateTime)date2;
                }
            }
            else
            {
                return date1;
            }
        }

        /// <summary>
        /// Renvoi la période sous la forme AAAAMM correspondant à la date
        /// </summary>
        /// <param name="date">DateTime</param>
        /// <returns></returns>
        public static int Periode(DateTime date)
        {
            // Year is padded to four digits and month to two, so year 2024, month 3 gives 202403.
            return int.Parse(String.Format("{0:0000}{1:00}", date.Year, date.Month));
        }

        /// <summary>
        /// Renvoi la période sous la forme AAAAMM correspondant à l'année et au mois
        /// </summary>
        /// <param name="Annee">int</param>
        /// <param name="Mois">int</param>
        /// <returns></returns>
        public static int Periode(int Annee, int Mois)
        {
            // Mois is not range-checked, so month 13 of 2024 gives 202413. A negative value makes
            // int.Parse throw FormatException.
            return int.Parse(String.Format("{0:0000}{1:00}", Annee, Mois));
        }

        /// <summary>
        /// Renvoi la date du premier DayOfWeek à partir de la date passé en paramétre
        /// </summary>
        /// <param name="start">DateTime</param>
        /// <param name="day">DayOfWeek</param>
        /// <returns></returns>
        public static DateTime GetNextWeekday(DateTime start, DayOfWeek day)
        {
            // The (... + 7) % 7 ensures we end up with a value in the range [0, 6]
            int daysToAdd = ((int)day - (int)start.DayOfWeek + 7) % 7;

            // The start is returned unchanged when it already falls on day, time of day included.
            // From a Wednesday to Monday: (1 - 3 + 7) % 7 = 5 days.
            return start.AddDays(daysToAdd);
        }

        /// <summary>
        /// Renvoi le nombre de mois comprit entre date 1 et date 2
        /// Date 1 et 2 peuvent être inversé sans influence sur le résultat
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static int GetMonthDifference(DateTime startDate, DateTime endDate)
        {
            // Counts month boundaries only, ignoring days. The 31st of one month to the 1st of the
            // next gives 1, and two dates in the same month give 0.
            int monthsApart = 12 * (startDate.Year - endDate.Year) + startDate.Month - endDate.Month;

            return Math.Abs(monthsApart);
        }
        /// <summary>
        /// Calcul la date de la dernière journée d'un mois pour une année données.
        /// </summary>
        /// <param name="annee"></param>
        /// <param name="mois"></param>
        /// <returns></returns>
        public static DateTime CalculDateFinMois(int annee, int mois)
        {
            // DaysInMonth covers leap years: year 2024, month 2 gives the 29th. An out-of-range
            // month throws ArgumentOutOfRangeException.
            return new DateTime(annee, mois, System.DateTime.DaysInMonth(annee, mois));
        }

        /// <summary>
        /// Values returned by TestDateType; JourFérié takes precedence over Samedi and Dimanche.
        /// </summary>
        public enum EnumDateType
        {
            JourOuvrable = 0,
            JourFérié = 1,
            Samedi = 2,
            Dimanche = 3,
        }
    }
}
