/*
 * Binds WinForms controls to business-object fields, runs the objects' own validation, then shows
 * each resulting message as an ErrorProvider icon on the matching control. The AddDataBinding
 * methods both create the Binding and record two things: the object, whose BusinessValidation
 * method will be called, and a link from its "Object.Field" pair to the control and an optional
 * Telerik tab page. AddOptionalValidationObject records the same without a binding. Validation
 * invokes every recorded object and any extra named methods through reflection, gathers their
 * messages, clears old icons and places the new ones. Messages that find no usable control set
 * MessageSansControle and can open a dialog, and ValidationOK reads the outcome of the last run.
 */
using FenneTix.Erreur;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FenneTix.Fenetres {
    /// <summary>
    /// Validation des données à partir des données en cours de saisie d'un écran
    /// </summary>
    public class FormBusinessValidation {
        /// <summary>
        /// Objects whose public BusinessValidation method Validation calls. As a set of name/object
        /// pairs, registering the same name with the same object again, as each binding of one
        /// object does, keeps a single entry, so that object is validated once per run; the same
        /// name with a different object adds a second entry.
        /// </summary>
        private HashSet<KeyValuePair<string, object>> _BusinessObjectList;
        /// <summary>
        /// Links searched in Validation to turn an "Object.Field" key into a control; being a list
        /// it keeps duplicates, and only the first match is used.
        /// </summary>
        private List<LinkControlBusinessObjectValidation> _BusinessRelationList;
        /// <summary>
        /// Counterpart of _BusinessObjectList for objects added by AddOptionalValidationObject;
        /// ClearOptionalValidationList replaces it with an empty set.
        /// </summary>
        private HashSet<KeyValuePair<string, object>> _BusinessObjectListOptional;
        private List<LinkControlBusinessObjectValidation> _BusinessRelationListOptional;
        private BusinessObjectValidationMessages _ValidationMessages;
        /// <summary>
        /// Kept only so ClearBindings can reach these controls; they play no part in Validation.
        /// </summary>
        private List<Control> _ControlWithoutValidationList;
        /// <summary>
        /// Set by the last Validation call when at least one message could not be shown as an icon.
        /// </summary>
        private bool _MessageSansControle;

        public FormBusinessValidation() {
            _BusinessObjectList = new HashSet<KeyValuePair<string, object>>();
            _BusinessRelationList = new List<LinkControlBusinessObjectValidation>();
            _BusinessObjectListOptional = new HashSet<KeyValuePair<string, object>>();
            _BusinessRelationListOptional = new List<LinkControlBusinessObjectValidation>();
            _ControlWithoutValidationList = new List<Control>();
            _ValidationMessages = new BusinessObjectValidationMessages();
            _MessageSansControle = false;            
        }

        // Supprimer tous les modèles de données d'un écran
        // Surtout pour supprimer des modèles de données qui peuvent provoquer des plantages sous certaines conditions
        public void ClearBindings() {
            // Only the bindings are cleared; the relation lists stay, so Validation still maps
            // messages to these controls and ClearErrors still resets their icons.
            foreach (var ControlObject in _BusinessRelationList) {
                ControlObject.ScreenControl.DataBindings.Clear();
            }
            foreach (var ControlObject in _ControlWithoutValidationList) {
                ControlObject.DataBindings.Clear();
            }
        }

        // Utilisé pour lier des contrôles à des objets, sans validation de ces contrôles
        public void AddDataBindingWithoutValidation(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectFieldName, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation) {
            // Invalid arguments return silently, creating no binding and registering nothing.
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectFieldName)) {
                return;
            }

            // With formatting enabled the Binding converts between the control property and the
            // field type itself. OnValidation, the default here, writes the control value back to
            // the field when the control validates.
            Binding BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName, true);
            BindingResult.DataSourceUpdateMode = updateMode;
            control.DataBindings.Add(BindingResult);

            // Ajouter le contrôle pour le clear des databindings
            _ControlWithoutValidationList.Add(control);
        }

        /// <summary>
        /// Ajouter un modèle de données pour la validation
        /// </summary>
        /// <param name="panel">RadPageViewPage</param>
        public void AddDataBinding(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation) {
            // Any missing argument returns before anything is bound or registered, so a field
            // whose object is null is neither bound nor validated.
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            Binding BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName, true);
            BindingResult.DataSourceUpdateMode = updateMode;
            control.DataBindings.Add(BindingResult);

            // Both registrations are needed: the object entry produces the messages and the link
            // lets Validation place them on this control.
            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingCheckbox(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            Binding BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName, true);
            // Pushing on every property change writes a checkbox's state to the field as soon as
            // it changes, not only when the control validates.
            BindingResult.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        /// <summary>
        /// Must receive the same ErrorProvider that Validation uses; icons are cleared before the
        /// lists are replaced, because afterwards ClearErrors can no longer reach these controls.
        /// </summary>
        public void ClearOptionalValidationList(System.Windows.Forms.ErrorProvider errorProvider) {
            foreach (LinkControlBusinessObjectValidation LinkValidation in _BusinessRelationListOptional) {
                errorProvider.SetError(LinkValidation.ScreenControl, "");
            }
            _BusinessObjectListOptional = new HashSet<KeyValuePair<string, object>>();
            _BusinessRelationListOptional = new List<LinkControlBusinessObjectValidation>();
        }

        /// <summary>
        /// Ajouter un objet dont les propriétés ne font pas l'objet de contrôles d'écran
        /// </summary>
        public void AddOptionalValidationObject(Control control, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            // Nothing is checked here, so the object and control must not be null: Validation
            // calls GetType on the object and SetError on the control.
            _BusinessObjectListOptional.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationListOptional.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingDecimal(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            // Built without formatting enabled; the Conversion handlers do the conversion instead,
            // Parse from control text to the field value and Format the other way.
            Binding  BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName);
            BindingResult.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxDecimalBindingParse);
            BindingResult.Format += new ConvertEventHandler(Conversion.RadMaskedEditBoxDecimalBindingFormat);
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingInteger(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            // As with the decimal binding, conversion in both directions is left to the Int32
            // Parse and Format handlers.
            Binding  BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName);
            BindingResult.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxInt32BindingParse);
            BindingResult.Format += new ConvertEventHandler(Conversion.RadMaskedEditBoxInt32BindingFormat);
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingNullableInteger(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            // Formatting is enabled and only Parse has a handler, so display uses the default
            // formatting while entered text goes through the nullable parser.
            Binding  BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName, true);
            BindingResult.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxNullableInt32BindingParse);
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingNullableDecimal(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            Binding  BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName, true);
            BindingResult.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxNullableDecimalBindingParse);
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        public void AddDataBindingTime(Control control, string controlPropertyName, BindingSource bindingSource, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            if ((control == null) || string.IsNullOrEmpty(controlPropertyName) || string.IsNullOrEmpty(businessObjectName) || string.IsNullOrEmpty(businessObjectFieldName) || businessObject == null) {
                return;
            }

            // The time Parse and Format handlers replace default formatting in both directions, as
            // for the decimal and integer bindings.
            Binding  BindingResult = new Binding(controlPropertyName, bindingSource, businessObjectFieldName);
            BindingResult.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxTimeBindingParse);
            BindingResult.Format += new ConvertEventHandler(Conversion.RadMaskedEditBoxTimeBindingFormat);
            control.DataBindings.Add(BindingResult);

            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
            _BusinessRelationList.Add(new LinkControlBusinessObjectValidation(control, businessObjectName, businessObjectFieldName, businessObject, panel));
        }

        /// <summary>
        /// Used to add object data for business validation. It can be used for setting data binding manually instead of using AddDataBinding.
        /// </summary>
        public void AddBusinessObjectValidation(string businessObjectName, object businessObject) {
            // Registers an object for validation without binding any control; repeating the same
            // name and object collapses into one set entry.
            if (string.IsNullOrEmpty(businessObjectName) || businessObject == null) {
                return;
            }
            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
        }

        /// <summary>
        /// Used to (re)set object data for business validation. It can be used for setting data binding manually instead of using AddDataBinding.
        /// </summary>
        public void ReplaceBusinessObjectValidation(string businessObjectName, object businessObject) {
            if (string.IsNullOrEmpty(businessObjectName) || businessObject == null) {
                return;
            }
            // Removes every entry under this name, whatever object it holds, so exactly one object
            // stays registered under the name afterwards.
            _BusinessObjectList.RemoveWhere((x) => {
                return x.Key.Equals(businessObjectName);
            });
            _BusinessObjectList.Add(new KeyValuePair<string, object>(businessObjectName, businessObject));
        }

        /// <summary>
        /// Used to remove business object validation
        /// </summary>
        public void RemoveBusinessObjectValidation(string businessObjectName, object businessObject) {
            if (string.IsNullOrEmpty(businessObjectName) || businessObject == null) {
                return;
            }
            // The businessObject argument is only checked for null; all entries with the name go,
            // whichever object they hold. Relation links stay, so their controls still have icons
            // cleared.
            _BusinessObjectList.RemoveWhere((x) => {
                return x.Key.Equals(businessObjectName);
            });
        }

        /// <summary>
        /// Returns the collection built by the last Validation call; the next call creates a new
        /// instance, so a reference kept from earlier holds the old messages.
        /// </summary>
        public BusinessObjectValidationMessages ValidationMessages {
            get {
                return _ValidationMessages;
            }
        }

        /// <summary>
        /// Indique si des messages de type message qui sont associés a des objets ne sont associés à aucoun controle d'écran
        /// </summary>
        public bool MessageSansControle {
            get {
                return _MessageSansControle;
            }
        }

        /// <summary>
        /// Indique si la validation sur les objets est ok
        /// </summary>
        public bool ValidationOK(bool WarningAsError = false) {
            // Reads the messages of the last Validation run; before any run the collection is
            // empty and the result is true. With only a warning present, ValidationOK() gives true
            // and ValidationOK(true) gives false.
            if (_ValidationMessages.HasError() || (WarningAsError && _ValidationMessages.HasWarning())) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Supprimer tous les messages d'erreur openérés
        /// </summary>
        public void ClearErrors(System.Windows.Forms.ErrorProvider errorProvider) {
            // Controls from both lists are reset, so a corrected optional field loses its icon too.
            foreach (LinkControlBusinessObjectValidation LinkValidation in _BusinessRelationList) {
                errorProvider.SetError(LinkValidation.ScreenControl, "");
            }
            foreach (LinkControlBusinessObjectValidation LinkValidation in _BusinessRelationListOptional) {
                errorProvider.SetError(LinkValidation.ScreenControl, "");
            }
        }

        /// <summary>
        /// Validation en live à partir des contrôles, pour pouvoir manipuler les handlers d'erreurs
        /// </summary>
        public void Validation(System.Windows.Forms.ErrorProvider errorProvider, List<KeyValuePair<object, string>> additionnalValidationCalls = null, bool showMessages = true) {
            // A fresh collection each run, so messages from the previous call never carry over.
            _ValidationMessages = new BusinessObjectValidationMessages();

            foreach (KeyValuePair<string, object> ObjectValidation in _BusinessObjectList) {
                // GetMethod finds only a public method; an object without BusinessValidation is
                // skipped and adds no messages.
                MethodInfo MethodError = ObjectValidation.Value.GetType().GetMethod("BusinessValidation");
                if (MethodError != null) {
                    try {
                        // Called with no arguments and the result cast to
                        // BusinessObjectValidationMessages; a thrown exception, a wrong return
                        // type or a null result all end in the catch and are reported through
                        // GestionErreur, and the remaining objects are still validated.
                        BusinessObjectValidationMessages ObjectMessage = (BusinessObjectValidationMessages)MethodError.Invoke(ObjectValidation.Value, null);

                        _ValidationMessages.AddRange( ObjectMessage);
                    }
                    catch (Exception e) {
                        GestionErreur.Erreur("Erreur lors de la validation des données (" + ObjectValidation.Key + ")", e);
                    }
                }
            }

            // Validations optionnelles
            if (additionnalValidationCalls != null) {
                // Each pair gives an object and the name of a public parameterless method on it
                // returning BusinessObjectValidationMessages; these messages come after those of
                // the bound objects.
                foreach (KeyValuePair<object, string> ValidationCall in additionnalValidationCalls) {
                    Type ExternalType = ValidationCall.Key.GetType();
                    System.Reflection.MethodInfo MethodError = ExternalType.GetMethod(ValidationCall.Value);
                    if (MethodError != null) {
                        try {
                            BusinessObjectValidationMessages ObjectMessage = (BusinessObjectValidationMessages)MethodError.Invoke(ValidationCall.Key, null);

                            _ValidationMessages.AddRange(ObjectMessage);
                        }
                        catch (Exception e) {
                            GestionErreur.Erreur("Erreur lors de la validation des données (" + ExternalType.Name + "." + ValidationCall.Value + ")", e);
                        }
                    }
                }
            }

            // Optional objects run last, so their messages come last within each grouped text.
            foreach (KeyValuePair<string, object> ObjectValidation in _BusinessObjectListOptional) {
                MethodInfo MethodError = ObjectValidation.Value.GetType().GetMethod("BusinessValidation");
                if (MethodError != null) {
                    try {
                        BusinessObjectValidationMessages ObjectMessage = (BusinessObjectValidationMessages)MethodError.Invoke(ObjectValidation.Value, null);

                        _ValidationMessages.AddRange( ObjectMessage);
                    } catch (Exception e) {
                        GestionErreur.Erreur("Erreur lors de la validation des données (" + ObjectValidation.Key + ")", e);
                    }
                }
            }

            // Icons are cleared after all validation has run and before new ones are set, so a
            // field that now passes loses its old icon.
            ClearErrors(errorProvider);

            // Regrouper les messages pour affichage
            Dictionary<string, string> MessagesArray = new Dictionary<string, string>();
            // Messages for one field join into one text: "Client.Nom" with "Requis" then "Trop
            // long" gives "Requis", a newline, then "Trop long", shown on a single icon.
            foreach (BusinessObjectValidationMessage Message in _ValidationMessages.ValidationMessages) {
                if (MessagesArray.ContainsKey(Message.BusinessObjectName + "." + Message.BusinessObjectFieldName)) {
                    MessagesArray[Message.BusinessObjectName + "." + Message.BusinessObjectFieldName] += Environment.NewLine + Message.Message;
                }
                else {
                    MessagesArray.Add(Message.BusinessObjectName + "." + Message.BusinessObjectFieldName, Message.Message);
                }
            }

            // Reset on each run, so the flag reflects only this call's messages.
            _MessageSansControle = false;
            Telerik.WinControls.UI.RadPageViewPage PageViewResult = null;
            foreach (var Keys in MessagesArray) {
                // A key splits into exactly two parts only when neither name contains a dot;
                // "Client.Adresse.Ville" gives three parts, so that message sets no icon and does
                // not raise MessageSansControle.
                string [] PropertyNames = Keys.Key.Split('.');
                if (PropertyNames.Length == 2) {
                    string ObjectName = PropertyNames[0];
                    string PropertyName = PropertyNames[1];
                    // Bound controls are searched before optional ones, and only the first link
                    // with matching object and field names is used.
                    LinkControlBusinessObjectValidation ControlRelation = _BusinessRelationList.Where(x => {
                        return x.BusinessObjectName.Equals(ObjectName) && x.BusinessObjectFieldName.Equals(PropertyName);
                    }).FirstOrDefault();
                    if (ControlRelation != null) {
                        // The first tab page met while walking the grouped messages is the one
                        // selected afterwards, taking the user to a page with a flagged field.
                        if ((PageViewResult == null) && (ControlRelation.ScreenPanel != null)) {
                            PageViewResult = ControlRelation.ScreenPanel;
                        }
                        // A hidden control cannot show its icon, so the message is reported
                        // through the dialog instead; a control on the tab selected below is
                        // hidden only until that tab shows.
                        if (ControlRelation.ScreenControl.Visible || (ControlRelation.ScreenPanel != null && ControlRelation.ScreenPanel == PageViewResult)) {
                            errorProvider.SetError(ControlRelation.ScreenControl, Keys.Value);
                        }                        
                        else {
                            _MessageSansControle = true;
                        }
                    }
                    else {
                        // Optional links get their icon without the visibility check applied to
                        // bound controls.
                        LinkControlBusinessObjectValidation ControlRelationOptional = _BusinessRelationListOptional.Where(x => {
                            return x.BusinessObjectName.Equals(ObjectName) && x.BusinessObjectFieldName.Equals(PropertyName);
                        }).FirstOrDefault();
                        if (ControlRelationOptional != null) {
                            if ((PageViewResult == null) && (ControlRelationOptional.ScreenPanel != null)) {
                                PageViewResult = ControlRelationOptional.ScreenPanel;
                            }
                            errorProvider.SetError(ControlRelationOptional.ScreenControl, Keys.Value);
                        }
                        else {
                            // Neither list links this field, so the message has no control to
                            // carry it.
                            _MessageSansControle = true;
                        }
                    }
                }
            }
            // Selecting the page through its parent RadPageView brings the flagged controls on it
            // into view.
            if (PageViewResult != null) {
                (PageViewResult.Parent as Telerik.WinControls.UI.RadPageView).SelectedPage = PageViewResult;
            }

            // With showMessages false the flag stays set, so the caller can report the messages
            // itself.
            if (MessageSansControle && showMessages) {
                // The dialog lists every message of the run, including those already shown as
                // icons, not only the unplaced ones.
                ApplicationMessageBox mb = new ApplicationMessageBox(ValidationMessages.ApplicationMessageConvert());
                mb.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                mb.Dispose();
            }
        }
    }

    /// <summary>
    /// Ties a control, and the tab page holding it if any, to one field of a named business object;
    /// Validation matches messages on BusinessObjectName and BusinessObjectFieldName.
    /// </summary>
    public class LinkControlBusinessObjectValidation {
        public LinkControlBusinessObjectValidation(Control screenControl, string businessObjectName, string businessObjectFieldName, object businessObject, Telerik.WinControls.UI.RadPageViewPage panel = null) {
            ScreenControl = screenControl;
            ScreenPanel = panel;
            BusinessObjectName = businessObjectName;
            BusinessObjectFieldName = businessObjectFieldName;
            BusinessObject = businessObject;
        }

        public Control ScreenControl { get; set; }
        public string BusinessObjectName { get; set; }
        public string BusinessObjectFieldName { get; set; }
        public object BusinessObject { get; set; }
        public Telerik.WinControls.UI.RadPageViewPage ScreenPanel { get; set; }
    }
}
