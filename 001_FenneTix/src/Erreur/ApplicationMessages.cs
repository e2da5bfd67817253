/*
 * Gathers messages of four kinds in insertion order and answers whether errors or warnings are
 * among them. Constructors and the Add family build ApplicationMessage entries from text, caption,
 * type and code, or from an exception. They then append them through Add, which drops a null
 * message or exception. CountType filters by kind and backs every Has property.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneTix.Erreur
{
    public class ApplicationMessages : List<ApplicationMessage>
    {
        public ApplicationMessages()
        {

        }
        public ApplicationMessages(ApplicationMessage applicationMessage)
        {
            Add(applicationMessage);
        }
        /// <summary>
        /// The message code is left as an empty string here, unlike the Add overload that takes a
        /// code.
        /// </summary>
        public ApplicationMessages(string text, string caption, ApplicationMessageType.Types type)
        {
            Add(new ApplicationMessage(text, caption, type, ""));
        }
        public ApplicationMessages(Exception exception)
        {
            Add(new ApplicationMessage(exception));
        }

        /// <summary>
        /// Hides List.Add rather than overriding it, so code holding this object as a
        /// List&lt;ApplicationMessage&gt; calls the base method and skips the null check; Insert at
        /// Count appends at the end.
        /// </summary>
        public void Add(ApplicationMessage applicationMessage)
        {
            if (applicationMessage != null)
            {
                Insert(this.Count, applicationMessage);
            }
        }
        public void Add(string text, string caption, ApplicationMessageType.Types type, string code = "")
        {
            this.Add(new ApplicationMessage(text, caption, type, code));
        }
        public void Add(Exception exception)
        {
            if (exception != null)
            {
                Insert(this.Count, new ApplicationMessage(exception));
            }
        }
        /// <summary>
        /// Passes the list straight to the base, so its entries, nulls included, are appended
        /// without the check Add makes.
        /// </summary>
        public void AddRange(List<ApplicationMessage> applicationMessages)
        {
            base.AddRange(applicationMessages);
        }

        public void AddConfirmation(string text, string caption = "", string code = "")
        {
            Add(new ApplicationMessage(text, caption, ApplicationMessageType.Types.Confirmation, code));
        }
        public void AddError(string text, string caption = "", string code = "")
        {
            Add(new ApplicationMessage(text, caption, ApplicationMessageType.Types.Error, code));
        }
        public void AddMessage(string text, string caption = "", string code = "")
        {
            Add(new ApplicationMessage(text, caption, ApplicationMessageType.Types.Message, code));
        }
        public void AddWarning(string text, string caption = "", string code = "")
        {
            Add(new ApplicationMessage(text, caption, ApplicationMessageType.Types.Warning, code));
        }
        public bool HasError
        {
            get
            {
                return CountType(ApplicationMessageType.Types.Error) > 0;
            }
        }
        public bool HasWarning
        {
            get
            {
                return CountType(ApplicationMessageType.Types.Warning) > 0;
            }
        }
        public bool HasErrorOrWarning
        {
            get
            {
                // Adds the two counts; for example, one error and zero warnings gives 1, which is
                // above 0, so the result is true.
                return CountType(ApplicationMessageType.Types.Error) + CountType(ApplicationMessageType.Types.Warning) > 0;
            }
        }
        public bool HasType(ApplicationMessageType.Types type)
        {
            return CountType(type) > 0;
        }
        [Obsolete("Please prefer using HasType(ApplicationMessageType.Types type) function")]
        public bool HasType(string type)
        {
            return CountType(type) > 0;
        }
        public int CountType(ApplicationMessageType.Types type)
        {
            // Shortcut for an empty list; the query below would also yield 0.
            if (Count == 0)
            {
                return 0;
            }
            else
            {
                return (from am in this where am.Type == type select am).Count();
            }
        }

        [Obsolete("Please prefer using CountType(ApplicationMessageType.Types type) function")]
        public int CountType(string type)
        {
            // Matches by the enum's name text, case-sensitive: "Error" counts errors, while
            // "error" always yields 0.
            return (from am in this where am.Type.ToString() == type select am).Count();
        }
    }
}
