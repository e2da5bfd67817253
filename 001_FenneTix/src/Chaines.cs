using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace FenneTix
{
    public static class Chaines
    {
        /// <summary>
        /// Add Separateur between 2 chaines but only if Chaine1 is not vide
        /// </summary>
        /// <param name="Chaine1"></param>
        /// <param name="Chaine2"></param>
        /// <param name="Separateur"></param>
        /// <returns>Chain1 Separateur Chaine2 </returns>
        public static string AjoutChaineSeparateur(string Chaine1, string Chaine2, string Separateur)
        {
            // Chaine1 must not be null, since its Length is read; a null Chaine2 appends nothing.
            // ("a", "b", ", ") gives "a, b", and ("", "b", ", ") gives "b".
            string vReturn = Chaine1;

            if (vReturn.Length > 0)
            {
                vReturn += Separateur;
            }

            vReturn += Chaine2;

            return vReturn;

        }

        public static bool ValidationFormatEmail(string Email, bool EspaceVirgulePointVirguleAccepte = true )
        {
            // Both patterns must match the whole string and ignore case; only the second, taken
            // when the flag is true (the default), also allows spaces, ';' and ',' in the local
            // part. Null input throws.
            if (!EspaceVirgulePointVirguleAccepte)
            {
                return Regex.IsMatch(Email,
                @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
                RegexOptions.IgnoreCase);

            }
            else
            {
                return Regex.IsMatch(Email,
            @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~\s;,-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~\s;,-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z",
            RegexOptions.IgnoreCase);
            }

        }

        public static bool ValidationFormatEmailMultiple(string Email)
        {
            bool vIsValid = true;
            // A blank input yields no items and so counts as valid; each item is checked with the
            // default pattern.
            List<string> vListEmail = SplitAndTrimCsvToList(Email);

            foreach (string item in vListEmail)
            {
                if (ValidationFormatEmail(item) == false)
                {
                    vIsValid = false;
                }
            }

            return vIsValid;
        }

        public static bool ValidationFormatURL(string URL)
        {
            if (!URL.StartsWith("http://") && !URL.StartsWith("https://"))
                URL = "http://" + URL;

            Uri validatedUri;
            return Uri.TryCreate(URL, UriKind.Absolute, out validatedUri) && (validatedUri.Scheme == Uri.UriSchemeHttp || validatedUri.Scheme == Uri.UriSchemeHttps);
        }

        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public static string Truncate(string text, int size, bool trim = false)
        {
            string vTexte = string.Empty;
            
            if (!string.IsNullOrEmpty(text)) 
            {
                vTexte=text;
                if (trim)
                {
                    vTexte = vTexte.Trim();
                }

                // size must be zero or more. Trimming comes before the length check: ("  abc  ",
                // 4, true) gives "abc", without trim "  ab".
                return vTexte.Length <= size ? vTexte : vTexte.Substring(0, size);
            }
            else
            {
                return string.Empty;
            }            
        }

        /// <summary>
        /// Nettoie la chaine pour ne garder que les chiffres
        /// </summary>
        /// <param name="text">Chaine à nettoyée</param>
        /// <returns>Chaine nettoyé de tout caractere non numerique</returns>
        public static string KeepOnlyDigits(string text)
        {
            Regex rgx = new Regex("[^\\d]+");

            // Null or empty input is returned unchanged; \d also keeps non-ASCII decimal digits.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            else
            {                
                return rgx.Replace(text, "");
            }
        }

        /// <summary>
        /// Masque l'email en ecrivant *
        /// https://stackoverflow.com/questions/37641601/c-sharp-mask-email-using-asterisk-but-show-last-character-before
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string MaskEmail(string s)
        {
            const string pattern = @"(?<=[\w]{1})[\w-\._\+%\\]*(?=[\w]{1}@)|(?<=@[\w]{1})[\w-_\+%]*(?=\.)";
            
            // Without '@', every character becomes '*'.
            if (s.Contains("@")==false)
            {
                return new String('*',s.Length);
            }
            else
            {
                string LocalPart = s.Split('@')[0];
                if (LocalPart.Length<4)
                {
                    return "*@*.*";
                }
                else
                {
                    return Regex.Replace(s,pattern,m => new String('*', m.Length));
                }
            }
            
        }

        /// <summary>
        /// https://stackoverflow.com/questions/10292448/what-could-be-the-reason-declarative-saves-this-character-as-x-fffd/22455520#22455520
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SupressUnicodeChars(string s) =>
            Regex.Replace(s,@"\p{Cs}","");

        public static string RemoveAccents(string text)
        {
            StringBuilder sbReturn = new StringBuilder();
            // FormD splits an accented letter into its base letter plus combining marks, which are
            // dropped: "Liège" gives "Liege". Letters with no decomposition, such as "œ", are
            // kept.
            var arrayText = text.Normalize(NormalizationForm.FormD).ToCharArray();

            foreach (char letter in arrayText)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(letter) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    sbReturn.Append(letter);
                }
            }           
            return sbReturn.ToString();
        }

        public static string ListToCsv(List<string> listValue, string separator = ",")
        {
            if (listValue == null)
            {
                return string.Empty;
            }
            else
            {
                string vReturn = string.Empty;
                foreach (string value in listValue)
                {
                    // A separator is added only once the text built so far is non-blank, so
                    // leading blank items add none: {"", "a", "b"} gives "a,b".
                    vReturn += string.IsNullOrWhiteSpace(vReturn) ? "" : separator;
                    vReturn += value;
                }
                return vReturn;
            }
        }

        public static string ListToCsv(List<int> listValue, string separator = ",")
        {
            if (listValue == null)
            {
                return string.Empty;
            }
            else
            {
                string vReturn = string.Empty;
                foreach (int value in listValue)
                {
                    vReturn += string.IsNullOrWhiteSpace(vReturn) ? "" : separator;
                    vReturn += value.ToString();
                }
                return vReturn;
            }
        }


        /// <summary>
        /// Converti un texte séparérer par , en une liste de string, chaque segment est Trim. 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string[] SplitAndTrimCsv(string value)
        {
            return SplitAndTrimCsvToList(value).ToArray();
        }

        /// <summary>
        /// Converti un texte séparérer par ,  en une liste de string, chaque segment est Trim. Les valeurs vide sont ignore
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<string> SplitAndTrimCsvToList(string text)
        {
            List<string> vReturn = new List<string>();
            if (string.IsNullOrWhiteSpace(text))
            {
                return vReturn; ;
            }
            else
            {
                var chars = new char[] { ',',';' };
                // Both ',' and ';' separate items; blank segments are skipped and the rest
                // trimmed: " a ; b,, c " gives "a", "b", "c".
                var texts = text.Split(chars, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in texts)
                {
                    // Trim toutes les textes
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        vReturn.Add(item.Trim());
                    }

                }
                return vReturn;
            }
        }

        /// <summary>
        /// Converti un texte séparérer par ,  en une liste de int, chaque segment est Trim. Les valeurs vide ou non convertible en int sont ignoré
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<int> SplitAndTrimCsvToListInt(string text)
        {
            List<int> vReturn = new List<int>();

            var temp = SplitAndTrimCsvToList(text);

            foreach (var item in temp)
            {
                int i;

                // Items that are not whole numbers or overflow int are skipped: "1, x, 3" gives 1
                // and 3.
                if (int.TryParse(item.Trim(), out i))
                {
                    vReturn.Add(i);
                }
            }
            

            return vReturn;
        }





    }
}
