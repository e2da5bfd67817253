using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace FenneTix.Erreur
{
    /// <summary>
    /// Class ApplicationMessageBox
    /// </summary>
    public class ApplicationMessageBox : RadForm
    {
        private MessageBoxButtons _messageBoxButtons;
        /// <summary>
        /// Being private and never assigned, this keeps the enum's zero value,
        /// MessageBoxButtons.OK.
        /// </summary>
        private static MessageBoxButtons _defaultMessageBoxButtons;
        private string _caption;

        private System.ComponentModel.IContainer components;
        private ApplicationMessageViewer applicationMessageViewer1;
        private RadButton btnOk;
        private RadButton btnExporter;

        /// <summary>
        /// Constructeur d'une Class ApplicationMessageBox
        /// </summary>
        /// <param name="applicationMessages">the applicationMessages</param>
        /// <param name="caption">the caption</param>
        /// <param name="showTitleColumn">the showTitleColumn</param>
        public ApplicationMessageBox(ApplicationMessages applicationMessages, string caption = null, bool showTitleColumn = true)
        {
            // This must run first. It creates the viewer and sets its ApplicationMessages to null
            // and ShowTitleColumn to true, which the next two lines then override.
            InitializeComponent();
            applicationMessageViewer1.ApplicationMessages = applicationMessages;
            applicationMessageViewer1.ShowTitleColumn = showTitleColumn;

            // The caption is only stored here and is applied in InitControls when the form loads.
            _caption = caption;
            _messageBoxButtons = MessageBoxButtons.AbortRetryIgnore;
        }

        /// <summary>
        /// Constructeur d'une Class ApplicationMessageBox
        /// </summary>
        /// <param name="applicationMessages">the applicationMessages</param>
        /// <param name="caption">the caption</param>
        /// <param name="buttons">the buttons</param>
        /// <param name="defaultButton">the defaultButton</param>
        /// <param name="showTitleColumn">the showTitleColumn</param>
        public ApplicationMessageBox(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, bool showTitleColumn = true)
        {
            InitializeComponent();
            applicationMessageViewer1.ApplicationMessages = applicationMessages;
            applicationMessageViewer1.ShowTitleColumn = showTitleColumn;

            _caption = caption;
            _messageBoxButtons = buttons;
        }

        /// <summary>
        /// Constructeur d'une Class ApplicationMessageBox
        /// </summary>
        /// <param name="owner">the owner</param>
        /// <param name="applicationMessages">the applicationMessages</param>
        /// <param name="caption">the caption</param>
        /// <param name="buttons">the buttons</param>
        /// <param name="defaultButton">the defaultButton</param>
        /// <param name="showTitleColumn">the showTitleColumn</param>
        public ApplicationMessageBox(IWin32Window owner, ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, bool showTitleColumn = true)
            : this(applicationMessages, caption, buttons, defaultButton, showTitleColumn)
        {
            // The owner must be a Form or null. Any other IWin32Window makes this cast throw.
            Owner = (Form)owner;
        }

        /// <summary>
        /// the ShowTitleColumn
        /// </summary>
        public bool ShowTitleColumn
        {
            get { return applicationMessageViewer1.ShowTitleColumn; }
            set { applicationMessageViewer1.ShowTitleColumn = value; }
        }

        /// <summary>
        /// Chargement de la fenêtre
        /// </summary>
        /// <param name="sender">Controle générant l'événement</param>
        /// <param name="e">Propriété de base d'un événement</param>
        private void OnLoad(object sender, EventArgs e)
        {
            InitControls();
            ObjectsToControls();
            EnablingControls();
        }

        /// <summary>
        /// Initialisation de l'écran
        /// </summary>
        private void InitControls()
        {
            // A null, empty or whitespace caption keeps the title "Messages" set in
            // InitializeComponent.
            if (!string.IsNullOrWhiteSpace(_caption))
            {
                Text = _caption;
            }
        }

        /// <summary>
        /// Affectation des données aux composants du formulaire
        /// </summary>
        private void ObjectsToControls()
        {

        }

        /// <summary>
        /// Récupération des valeurs des controles dans les données
        /// </summary>
        private void ControlsToObjects()
        {

        }

        /// <summary>
        /// Switch de l'activation des composants
        /// </summary>
        private void EnablingControls()
        {
        }

        /// <summary>
        /// Sélection automatique des boutons à afficher en fonctions du type des messages passés en parametre
        /// </summary>
        /// <param name="applicationMessages">Messages à afficher dans la boite de dialogue</param>
        /// <returns>Boutons à afficher</returns>
        private static MessageBoxButtons AutoSelectButtons(ApplicationMessages applicationMessages)
        {
            // Rules apply in order. No messages gives the default. Only confirmations gives OK.
            // Any error gives RetryCancel. Anything else gives the default. For example, one error
            // plus one warning gives RetryCancel.
            if (applicationMessages == null || applicationMessages.Count == 0)
            {
                return _defaultMessageBoxButtons;
            }

            if (applicationMessages.CountType(ApplicationMessageType.Types.Confirmation) == applicationMessages.Count)
            {
                return MessageBoxButtons.OK;
            }

            if (applicationMessages.HasType(ApplicationMessageType.Types.Error))
            {
                return MessageBoxButtons.RetryCancel;
            }

            return _defaultMessageBoxButtons;
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue en fonctions des boutons passés en paramètre
        /// </summary>
        /// <param name="exception">the exception</param>
        /// <param name="showDialog">the showDialog</param>
        public static DialogResult Show(Exception exception, bool showDialog = false)
        {
            // The exception's message comes first and the English standard text second, whatever
            // the user's language. The exception's Source becomes the window title.
            ApplicationMessages applicationMessages = new ApplicationMessages();
            applicationMessages.Add(new ApplicationMessage(exception));
            applicationMessages.Add(ApplicationMessage.StandardMessageOnException("EN"));
            // Without showDialog the box is modeless, and this returns before the user responds.
            if (showDialog == true)
                return ShowDialog(applicationMessages, exception.Source);
            else
                return Show(applicationMessages, exception.Source);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue en fonctions des boutons passés en paramètre
        /// </summary>
        /// <param name="exception">the exception</param>
        public static DialogResult Show(Exception exception)
        {
            // A call with only an exception binds here rather than to the overload with the
            // optional flag, because C# prefers the candidate without defaults. The display is
            // modeless.
            ApplicationMessages applicationMessages = new ApplicationMessages() { new ApplicationMessage(exception), ApplicationMessage.StandardMessageOnException("EN") };
            return Show(applicationMessages, exception.Source);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue en fonctions des boutons passés en paramètre
        /// </summary>
        /// <param name="exception">the exception</param>
        public static DialogResult ShowDialog(Exception exception)
        {
            ApplicationMessages applicationMessages = new ApplicationMessages() { new ApplicationMessage(exception), ApplicationMessage.StandardMessageOnException("EN") };
            return ShowDialog(applicationMessages, exception.Source);
        }


        /// <summary>
        /// Afficher un message à l'utilisateur dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre.
        /// </summary>
        /// <param name="text">Texte du message</param>
        /// <param name="caption">Entête du message</param>
        /// <param name="type">Type du message</param>
        public static DialogResult Show(string text, string caption, ApplicationMessageType.Types type)
        {
            // The caption serves both as the message caption and as the window title.
            return Show(new ApplicationMessages(text, caption, type), caption);
        }

        /// <summary>
        /// Afficher un message à l'utilisateur dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre.
        /// </summary>
        /// <param name="text">Texte du message</param>
        /// <param name="caption">Entête du message</param>
        /// <param name="type">Type du message</param>
        public static DialogResult ShowDialog(string text, string caption, ApplicationMessageType.Types type)
        {
            return ShowDialog(new ApplicationMessages(text, caption, type), caption);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre
        /// </summary>
        /// <param name="applicationMessage">Message à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        public static DialogResult Show(ApplicationMessage applicationMessage, string caption = null)
        {
            // The single message is wrapped in a list so the same button rules apply to it.
            ApplicationMessages applicationMessages = new ApplicationMessages(applicationMessage);
            MessageBoxButtons defaultButtons = AutoSelectButtons(applicationMessages);
            return Show(applicationMessages, caption, defaultButtons);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre
        /// </summary>
        /// <param name="applicationMessage">Message à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        public static DialogResult ShowDialog(ApplicationMessage applicationMessage, string caption = null)
        {
            ApplicationMessages applicationMessages = new ApplicationMessages(applicationMessage);
            MessageBoxButtons defaultButtons = AutoSelectButtons(applicationMessages);
            return ShowDialog(applicationMessages, caption, defaultButtons);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre
        /// </summary>
        /// <param name="applicationMessages">Messages à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        public static DialogResult Show(ApplicationMessages applicationMessages, string caption = null)
        {
            MessageBoxButtons defaultButtons = AutoSelectButtons(applicationMessages);
            return Show(applicationMessages, caption, defaultButtons);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue avec des boutons par défaut en fonction du type du message passé en paramètre
        /// </summary>
        /// <param name="applicationMessages">Messages à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        public static DialogResult ShowDialog(ApplicationMessages applicationMessages, string caption = null)
        {
            MessageBoxButtons defaultButtons = AutoSelectButtons(applicationMessages);
            return ShowDialog(applicationMessages, caption, defaultButtons);
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue en fonctions des boutons passés en paramètre
        /// </summary>
        /// <param name="applicationMessages">Messages à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        /// <param name="buttons">Boutons à afficher dans la boite de dialogue</param>
        public static DialogResult Show(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // A null or empty list opens no window and returns Abort.
            if (applicationMessages == null || applicationMessages.Count == 0)
                return DialogResult.Abort;
            else
            {
                var applicationMessageBox = new ApplicationMessageBox(applicationMessages, caption, buttons, defaultButton);
                // Show does not wait for the user. The value read next is whatever DialogResult
                // holds when Show returns.
                applicationMessageBox.Show();
                return applicationMessageBox.DialogResult;
            }
        }

        /// <summary>
        /// Affiche le(s) message(s) dans une boite de dialogue en fonctions des boutons passés en paramètre
        /// </summary>
        /// <param name="applicationMessages">Messages à afficher dans la boite de dialogue</param>
        /// <param name="caption">Caption de la boite de dialogue</param>
        /// <param name="buttons">Boutons à afficher dans la boite de dialogue</param>
        public static DialogResult ShowDialog(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // The same empty rule applies as in Show. Here ShowDialog blocks until the box closes
            // and then returns its result; the box is disposed then.
            if (applicationMessages == null || applicationMessages.Count == 0)
                return DialogResult.Abort;
            else
                using (var applicationMessageBox = new ApplicationMessageBox(applicationMessages, caption, buttons, defaultButton))
                    return applicationMessageBox.ShowDialog();
        }

        /// <summary>
        /// the btnOk Click
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the e</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel and makes it the CancelButton.
            // Escape and a click both end a modal display with Cancel, and Close also ends a
            // modeless one.
            this.Close();
        }

        /// <summary>
        /// the btnExporter Click
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the e</param>
        private void btnExporter_Click(object sender, EventArgs e)
        {
            applicationMessageViewer1.ExportMessages(true, null, null);
        }

        #region Code généré par le concepteur Windows Form
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnExporter = new Telerik.WinControls.UI.RadButton();
            this.applicationMessageViewer1 = new FenneTix.Erreur.ApplicationMessageViewer();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExporter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(711, 307);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 24);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExporter
            // 
            this.btnExporter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExporter.Location = new System.Drawing.Point(12, 307);
            this.btnExporter.Name = "btnExporter";
            this.btnExporter.Size = new System.Drawing.Size(110, 24);
            this.btnExporter.TabIndex = 13;
            this.btnExporter.Text = "Exporter";
            this.btnExporter.Click += new System.EventHandler(this.btnExporter_Click);
            // 
            // applicationMessageViewer1
            // 
            this.applicationMessageViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationMessageViewer1.ApplicationMessages = null;
            this.applicationMessageViewer1.EnableFiltering = true;
            this.applicationMessageViewer1.EnableTypeSelectionDisplay = true;
            this.applicationMessageViewer1.Location = new System.Drawing.Point(12, 12);
            this.applicationMessageViewer1.MultiSelect = false;
            this.applicationMessageViewer1.Name = "applicationMessageViewer1";
            this.applicationMessageViewer1.Padding = new System.Windows.Forms.Padding(1);
            this.applicationMessageViewer1.ShowTitleColumn = true;
            this.applicationMessageViewer1.Size = new System.Drawing.Size(809, 289);
            this.applicationMessageViewer1.TabIndex = 11;
            this.applicationMessageViewer1.TypeSelectionDisplayMode = FenneTix.Erreur.ApplicationMessageViewer.TypeSelectionDisplayModes.Medium;
            // 
            // ApplicationMessageBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(833, 343);
            this.Controls.Add(this.btnExporter);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.applicationMessageViewer1);
            this.HelpButton = true;
            this.Name = "ApplicationMessageBox";
            this.ShowIcon = false;
            this.Text = "Messages";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExporter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
