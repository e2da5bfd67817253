/*
 * Collects validation messages produced by business objects in one list that screens can query and
 * display, each message tagged with a type, an object name and a field name. Every Add method
 * stores a new BusinessObjectValidationMessage, so later changes to a message the caller passed in
 * do not reach the list. HasError, HasWarning and HasInformation scan the list for one type.
 * ApplicationMessageConvert turns each entry into an application message captioned "Object.Field",
 * and ToString joins the bare texts. AddRange lets one collection take in another's messages in
 * their original order.
 */
using System.Collections.Generic;

namespace FenneTix.Fenetres
{
    /// <summary>
    /// Holds one message; FormBusinessValidation later joins its object and field names into an
    /// "Object.Field" key to find the screen control that should carry it.
    /// </summary>
    public class BusinessObjectValidationMessage
    {
        public BusinessObjectValidationMessage(BusinessObjectValidationMessageType messageType, string businessObjectName, string businessObjectFieldName, string message) {
            MessageType = messageType;
            BusinessObjectName = businessObjectName;
            BusinessObjectFieldName = businessObjectFieldName;
            Message = message;
        }

        public BusinessObjectValidationMessageType MessageType { get; set; }
        public string BusinessObjectName { get; set; }
        public string BusinessObjectFieldName { get; set; }
        public string Message { get; set; }
    }

    public class BusinessObjectValidationMessages
    {
        /// <summary>
        /// Created in the constructor and never reassigned in this class; the ValidationMessages
        /// property returns this same list, so callers that change it change this collection.
        /// </summary>
        private List<BusinessObjectValidationMessage> _ValidationMessages;

        public BusinessObjectValidationMessages() {
            _ValidationMessages = new List<BusinessObjectValidationMessage>();
        }

        /// <summary>
        /// Convertit les messages de validation pour les afficher sous forme d'un message applicatif
        /// </summary>
        public Erreur.ApplicationMessages ApplicationMessageConvert() {
            Erreur.ApplicationMessages Result = new Erreur.ApplicationMessages();
            foreach (BusinessObjectValidationMessage Message in _ValidationMessages) {
                Erreur.ApplicationMessage ApplicationMessage = new Erreur.ApplicationMessage();
                // A message type other than the three listed leaves Type as the new
                // ApplicationMessage set it.
                switch (Message.MessageType) {
                    case BusinessObjectValidationMessageType.Error:
                        ApplicationMessage.Type = Erreur.ApplicationMessageType.Types.Error;
                        break;
                    case BusinessObjectValidationMessageType.Information:
                        ApplicationMessage.Type = Erreur.ApplicationMessageType.Types.Message;
                        break;
                    case BusinessObjectValidationMessageType.Warning:
                        ApplicationMessage.Type = Erreur.ApplicationMessageType.Types.Warning;
                        break;
                }
                // For names "Client" and "Nom" the caption is "Client.Nom"; a null name
                // concatenates as nothing, so a null field name gives "Client.".
                ApplicationMessage.Caption = Message.BusinessObjectName + "." + Message.BusinessObjectFieldName;
                ApplicationMessage.Text = Message.Message;
                Result.Add(ApplicationMessage);
            }
            return Result;
        }

        public override string ToString() {
            string Result = string.Empty;
            if (_ValidationMessages != null) {
                foreach (BusinessObjectValidationMessage Message in _ValidationMessages) {
                    // The separator goes only between texts: messages "A" and "B" give "A", a
                    // newline, then "B", and an empty list gives an empty string.
                    if (Result.Length > 0) {
                      Result += System.Environment.NewLine;
                    }
                    Result += Message.Message;
                }
            }
            return Result;
        }

        public List<BusinessObjectValidationMessage> ValidationMessages {
            get {
                return _ValidationMessages;
            }

        }

        /// <summary>
        /// Stores a fresh copy, so the caller's message object and this list never share an
        /// instance.
        /// </summary>
        public void Add(BusinessObjectValidationMessage message) {
            _ValidationMessages.Add(new BusinessObjectValidationMessage(message.MessageType, message.BusinessObjectName, message.BusinessObjectFieldName, message.Message));
        }

        public void Add(BusinessObjectValidationMessageType messageType, string businessObjectName, string businessObjectFieldName, string message) {
            _ValidationMessages.Add(new BusinessObjectValidationMessage(messageType, businessObjectName, businessObjectFieldName, message));
        }

        public void AddError(string businessObjectName, string businessObjectFieldName, string message) {
            _ValidationMessages.Add(new BusinessObjectValidationMessage(BusinessObjectValidationMessageType.Error, businessObjectName, businessObjectFieldName, message));
        }

        public void AddWarning(string businessObjectName, string businessObjectFieldName, string message) {
            _ValidationMessages.Add(new BusinessObjectValidationMessage(BusinessObjectValidationMessageType.Warning, businessObjectName, businessObjectFieldName, message));
        }

        public void AddInformation(string businessObjectName, string businessObjectFieldName, string message) {
            _ValidationMessages.Add(new BusinessObjectValidationMessage(BusinessObjectValidationMessageType.Information, businessObjectName, businessObjectFieldName, message));
        }

        public bool HasError() {
            return HasMessageType(BusinessObjectValidationMessageType.Error);
        }

        public bool HasWarning() {
            return HasMessageType(BusinessObjectValidationMessageType.Warning);
        }

        public bool HasInformation() {
            return HasMessageType(BusinessObjectValidationMessageType.Information);
        }

        /// <summary>
        /// Linear scan that stops at the first match; an empty list gives false.
        /// </summary>
        public bool HasMessageType(BusinessObjectValidationMessageType messageType) {
            foreach (BusinessObjectValidationMessage Message in _ValidationMessages) {
                if (Message.MessageType == messageType) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ajouter des messages de validation
        /// </summary>
        public void AddRange(BusinessObjectValidationMessages messages) {
            // Each message is copied through Add. Passing this same collection would add to the
            // list while it is being enumerated, which List enumeration does not allow.
            foreach (BusinessObjectValidationMessage Message in messages.ValidationMessages) {
                Add(Message);
            }
        }
    }
}
