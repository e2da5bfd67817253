using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenneTix.Erreur
{
    /// <summary>
    /// Message système à afficher à l'utilisateur de la solution
    /// </summary>
    public class ApplicationMessage : IComparable
    {
        private int _num;
        private string _text;
        private string _caption;
        private string _code;
        private string _technicalInformations;
        private string _helpLink;
        private ApplicationMessageType.Types _type;

        /// <summary>
        /// Constructeur de la classe ApplicationMessage.
        /// Le type par défaut est Message
        /// </summary>
        public ApplicationMessage() => _type = ApplicationMessageType.Types.Message;

        /// <summary>
        /// Constructeur de la classe ApplicationMessage.
        /// </summary>
        /// <param name="text">text du message</param>
        /// <param name="caption">caption du message</param>
        /// <param name="type">Type du message</param>
        /// <param name="code">Code du message</param>
        public ApplicationMessage(string code, string text, string caption, ApplicationMessageType.Types type)
        {
            _code = code;
            _text = text;
            _caption = caption;
            _type = type;
        }

        /// <summary>
        /// Constructeur de la classe ApplicationMessage.
        /// </summary>
        /// <param name="text">text du message</param>
        /// <param name="caption">caption du message</param>
        /// <param name="type">Type du message</param>
        /// <param name="code">Code du message</param>
        public ApplicationMessage(string text, string caption, ApplicationMessageType.Types type, string code = "")
        {
            _text = text;
            _caption = caption;
            _type = type;
            _code = code;
        }

        /// <summary>
        /// A four-argument call binds to the overload above, with the fourth string taken as code,
        /// because C# prefers the candidate needing no default value. Technical information is set
        /// here only when code is also passed or the argument is named.
        /// </summary>
        public ApplicationMessage(string text, string caption, ApplicationMessageType.Types type, string technicalInformations, string code = "")
        {
            _text = text;
            _caption = caption;
            _type = type;
            _technicalInformations = technicalInformations;
            _code = code;
        }

        /// <summary>
        /// Constructeur de la Class ApplicationMessage
        /// </summary>
        /// <param name="text">text du message</param>
        /// <param name="caption">caption du message</param>
        /// <param name="type">Type du message</param>
        /// <param name="code">Code du message</param>
        public ApplicationMessage(int num, string text, string caption, ApplicationMessageType.Types type, string code = "")
        {
            _num = num;
            _text = text;
            _caption = caption;
            _type = type;
            _code = code;
        }

        /// <summary>
        /// Constructeur de la classe ApplicationMessage.
        /// Le type par défaut est Error.
        /// </summary>
        /// <param name="exception">exception à extraire l'information</param>
        public ApplicationMessage(Exception exception)
        {
            // Only the exception's own message and source are kept. Inner exceptions and the stack
            // trace are not copied. Source may be null, which leaves a null caption. Code stays
            // null and Num stays zero.
            _text = exception.Message;
            _caption = exception.Source;
            _type = ApplicationMessageType.Types.Error;
        }

        /// <summary>
        /// Numéro du message à afficher à l'utilisateur de la solution
        /// </summary>
        public int Num
        {
            get
            {
                return _num;
            }

            set
            {
                _num = value;
            }
        }

        /// <summary>
        /// Texte du message à afficher à l'utilisateur de la solution
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }

            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// Texte de l'entête du message à afficher à l'utilisateur de la solution
        /// </summary>
        public string Caption
        {
            get
            {
                return _caption;
            }

            set
            {
                _caption = value;
            }
        }

        /// <summary>
        /// Code du message à afficher à l'utilisateur de la solution
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }

            set
            {
                _code = value;
            }
        }

        /// <summary>
        /// Informations techniques complémentaires à afficher à l'utilisateur 
        /// </summary>
        public string TechnicalInformations

        {
            get
            {
                return _technicalInformations;
            }

            set
            {
                _technicalInformations = value;
            }
        }

        /// <summary>
        /// Liens internet vers la sources du message
        /// </summary>
        public string HelpLink

        {
            get
            {
                return _helpLink;
            }

            set
            {
                _helpLink = value;
            }
        }

        /// <summary>
        /// Type du message  à afficher à l'utilisateur de la solution
        /// </summary>
        public ApplicationMessageType.Types Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Index de l'image associée au message à afficher à l'utilisateur de la solution
        /// </summary>
        public int TypeIndex
        {
            get
            {
                // This is the underlying enum value. Reordering ApplicationMessageType.Types
                // changes this index and also the sort order in CompareTo.
                return (int)_type;
            }
        }

        /// <summary>
        /// Images associée au message à afficher à l'utilisateur de la solution de taille 16x16
        /// </summary>
        public Image Image16
        {
            get
            {
                // The image is looked up again on each read. Nothing is kept on the message.
                return GetImage(ApplicationMessageType.ImageSize.Size16px);
            }
        }

        /// <summary>
        /// Images associée au message à afficher à l'utilisateur de la solution de taille 32x32
        /// </summary>
        public Image Image32
        {
            get
            {
                return GetImage(ApplicationMessageType.ImageSize.Size32px);
            }
        }

        /// <summary>
        /// Implémentation de l'interface IComparable
        /// </summary>
        /// <param name="obj">message à comparer</param>
        /// <returns>différence entre les messages</returns>
        public int CompareTo(object obj)
        {
            // The cast throws for any argument that is not an ApplicationMessage. A null argument
            // throws when val's type is read below.
            ApplicationMessage val = (ApplicationMessage)obj;
            int res = -1;

            // Messages sort by type value first, then by text, caption and code using
            // culture-sensitive comparison, where null sorts first. Num, TechnicalInformations and
            // HelpLink take no part. Only the sign matters: type values 3 and 1 give 2.
            res = (int)_type - (int)val._type;
            if (res != 0) { return res; }

            res = string.Compare(_text, val.Text);
            if (res != 0) { return res; }

            res = string.Compare(_caption, val.Caption);
            if (res != 0) { return res; }

            res = string.Compare(_code, val.Code);

            return res;
        }

        /// <summary>
        /// Retourne l'image correspondant au message à afficher à l'utilisateur de la solution en fonction de sa taille
        /// </summary>
        /// <param name="imageSize">Taille de l'image (16x16 ou 32x32)</param>
        /// <returns>Image correspondant au message à afficher à l'utilisateur</returns>
        public Image GetImage(ApplicationMessageType.ImageSize imageSize)
        {
            return ApplicationMessageType.GetImage(_type, imageSize);
        }

        /// <summary>Message standard à afficher en cas d'exception</summary>
        /// <param name="languageIsoCode" type="string">
        ///     <para>
        /// le code ISO de la langue du message
        /// </para>
        /// </param>
        public static ApplicationMessage StandardMessageOnException(string languageIsoCode = "EN")
        {
            // This four-argument call resolves to the text, caption, type, code overload, so text
            // and code start empty. The caption stays as given, and the text is set below.
            ApplicationMessage returnValue = new ApplicationMessage("", "Excpetion", ApplicationMessageType.Types.Message, "");

            // The code is matched exactly and case-sensitively. Only "FR" gives French; anything
            // else, including "fr" or null, gives English.
            switch(languageIsoCode)
            {
                case "FR":
                    returnValue.Text = "Une erreur inattendue est arrivée." + Environment.NewLine + "Veuillez trouver les informations technique ci-dessous.";
                    break;
                case "EN":
                default:
                    returnValue.Text = "An unexpected error has occurred." + Environment.NewLine + "Please find the technical information below.";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Le type du message est Error
        /// </summary>
        public bool IsError
        {
            get { return Type == ApplicationMessageType.Types.Error; }
        }

        /// <summary>
        /// Le type du message est Warning
        /// </summary>
        public bool IsWarning
        {
            get { return Type == ApplicationMessageType.Types.Warning; }
        }

        /// <summary>
        /// Le type du message est Error ou Warning
        /// </summary>
        public bool IsErrorOrWarning
        {
            get { return Type == ApplicationMessageType.Types.Error || Type == ApplicationMessageType.Types.Warning; }
        }

        /// <summary>
        /// Le type du message est Confirmation
        /// </summary>
        public bool IsConfirmation
        {
            get { return Type == ApplicationMessageType.Types.Confirmation; }
        }

        /// <summary>
        /// Le type du message est Message
        /// </summary>
        public bool IsMessage
        {
            get { return Type == ApplicationMessageType.Types.Message; }
        }
    }
}
