using System;

namespace MaskedDateEntryControl
{
    /// <summary>
    /// Denotes a string used to enter a date that is invalid and allows a custom error message to be displayed.
    /// </summary>
    public class InvalidDateTextEventArgs : EventArgs
    {
        /// <summary>
        /// Default message, used unless the two-argument constructor supplies one or a handler
        /// assigns Message.
        /// </summary>
        private string _Message = "La date entrée n'est pas correcte. Entrer une date au format jj/mm/aaaa ou effacer le texte pour représenter une date vide.";
        private string _InvalidDateString = "";

        /// <summary>
        /// Initializes a new instance of the InvalidDateTextEventArgs class.
        /// </summary>
        /// <param name="InvalidDateString">The invalid string used to attempt to enter a date.</param>
        public InvalidDateTextEventArgs(string InvalidDateString)
        {
            // Stored as passed, null included; with no setter it keeps the text as entered.
            _InvalidDateString = InvalidDateString;
        }

        /// <summary>
        /// Initializes a new instance of the InvalidDateTextEventArgs class.
        /// </summary>
        /// <param name="InvalidDateString">The invalid string used to attempt to enter a date.</param>
        /// <param name="Message">The custom error message to display.</param>
        public InvalidDateTextEventArgs(string InvalidDateString, string Message) : this(InvalidDateString)
        {
            _Message = Message;
        }

        /// <summary>
        /// Gets or sets the error message to be diplayed.
        /// </summary>
        public string Message
        {
            get { return _Message; }
            // Settable so an event handler can replace the text before it is displayed.
            set { _Message = value; }
        }

        /// <summary>
        /// Gets the date string entered.
        /// </summary>
        public string InvalidDateString
        {
            get { return _InvalidDateString; }
        }
    }
}
