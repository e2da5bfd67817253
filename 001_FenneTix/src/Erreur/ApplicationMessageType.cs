/*
 * Maps each of the four message kinds to a display label in English or French and to a 16 or 32
 * pixel icon from the project resources. Both lookups depend on the enum's member order and
 * values.
 */
using System.Drawing;

namespace FenneTix.Erreur
{
    public static class ApplicationMessageType
    {
        public enum Types
        {
            Message,
            Confirmation,
            Warning,
            Error
        }
        /// <summary>
        /// Both arrays are indexed by the integer value of Types, Message 0 to Error 3, so their
        /// order must follow the enum; a new member without a matching entry makes Name throw an
        /// index exception.
        /// </summary>
        private static readonly string[] buttonNamesEN = new string[] { "Messages", "Confirmations", "Warnings", "Errors" };
        private static readonly string[] buttonNamesFR = new string[] { "Messages", "Confirmations", "Avertissements", "Erreurs" };

        public static string Name(Types type, string languageIso = "EN")
        {
            // Only the exact string "FR" selects French; "fr", null or any other code falls
            // through to English.
            switch (languageIso)
            {
                case "FR":
                    return buttonNamesFR[(int)type];
                case "EN":
                default:
                    return buttonNamesEN[(int)type];
            }
        }

        public enum ImageSize
        {
            Size16px = 16,
            Size32px = 32,
        };

        public static Image GetImage(Types type, ImageSize imageSize = ImageSize.Size16px)
        {
            switch (imageSize)
            {
                case ImageSize.Size16px:
                    switch (type)
                    {
                        case Types.Message:
                            return Properties.Resources.message_info_16;
                        case Types.Confirmation:
                            return Properties.Resources.message_accept_16;
                        case Types.Warning:
                            return Properties.Resources.message_warning_16;
                        case Types.Error:
                            return Properties.Resources.message_error_16;
                    }
                    // An unlisted type leaves the inner switch and reaches the null return below.
                    break;
                case ImageSize.Size32px:
                    switch (type)
                    {
                        case Types.Message:
                            return Properties.Resources.message_info_32;
                        case Types.Confirmation:
                            return Properties.Resources.message_accept_32;
                        case Types.Warning:
                            return Properties.Resources.message_warning_32;
                        case Types.Error:
                            return Properties.Resources.message_error_32;
                    }
                    break;
            }

            // Reached for a size outside the two members, such as (ImageSize)24, so callers may
            // get null.
            return null;
        }
    }
}
