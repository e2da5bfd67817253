/*
 * Shows a list of application messages in a message viewer, with an intro label, Yes, No and
 * Cancel buttons and an export button. Static Show and ShowDialog overloads wrap a text, one
 * message or a list into ApplicationMessages, pick buttons from the message types through
 * AutoSelectButtons, then build the form; the exception overloads hand the list to
 * ApplicationMessageBox instead. The constructor stores the caption, which the Load handler
 * applies later. Each Yes, No or Cancel click sets DialogResult before closing the form.
 */
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;

namespace FenneTix
{
	namespace Erreur
	{
		public partial class ApplicationMessageConfirmationBox
			: RadForm
		{
			/// <summary>
			/// With no buttons argument the stored choice is AbortRetryIgnore, unlike the OK
			/// fallback the static helpers use.
			/// </summary>
			public ApplicationMessageConfirmationBox(ApplicationMessages applicationMessages, string caption = null, bool showTitleColumn = true)
			{
				InitializeComponent();
				applicationMessageViewer1.ApplicationMessages = applicationMessages;
				applicationMessageViewer1.ShowTitleColumn = showTitleColumn;
				_caption = caption;
				_messageBoxButtons = MessageBoxButtons.AbortRetryIgnore;
			}
			
			public ApplicationMessageConfirmationBox(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, bool showTitleColumn = true)
			{
				InitializeComponent();
				applicationMessageViewer1.ApplicationMessages = applicationMessages;
				applicationMessageViewer1.ShowTitleColumn = showTitleColumn;
				_caption = caption;
				_messageBoxButtons = buttons;
			}
			
			/// <summary>
			/// The owner is cast to Form, so an IWin32Window that is not a Form throws
			/// InvalidCastException; everything else is done by the chained constructor.
			/// </summary>
			public ApplicationMessageConfirmationBox(IWin32Window owner, ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, bool showTitleColumn = true)
			: this(applicationMessages, caption, buttons, defaultButton ,showTitleColumn)
			{
				Owner = (Form) owner;
			}
			
			public bool ShowTitleColumn
			{
				get { return applicationMessageViewer1.ShowTitleColumn; }
				set { applicationMessageViewer1.ShowTitleColumn = value; }
			}
			
			/// <summary>
			/// Write-only setters that go straight to the intro label and the Yes, No and Cancel
			/// button captions.
			/// </summary>
			public string TexteIntro { set=>lblTexte.Text = value; }
			public string TexteBoutonOui { set=>btnOui.Text = value; }
			public string TexteBoutonNon { set=>btnNon.Text = value; }
			public string TexteBoutonAnnuler { set=>btnAnnuler.Text = value;}
			
			/// <summary>
			/// Runs on the form's Load event, so the caption is applied only as the form is about
			/// to appear, after any setters the caller used.
			/// </summary>
			void OnLoad(object sender, System.EventArgs e)
			{
				InitControls();
				ObjectsToControls();
				EnablingControls();
			}
			void InitControls()
			{
				// A null, empty or blank caption keeps the designer title "Messages".
				if (!string.IsNullOrWhiteSpace(_caption))
				{
					base.Text = _caption;
				}
			}
			void ObjectsToControls()
			{
				
			}
			void ControlsToObjects()
			{
				
			}
			
			void EnablingControls()
			{
				
			}
	
			/// <summary>
			/// An empty or null list gives the OK default, a list where every message is a
			/// Confirmation gives OK, a list holding any Error gives RetryCancel, and the rest
			/// gives OK. For example, three messages with one Error give RetryCancel, while two
			/// Confirmations out of two give OK.
			/// </summary>
			static MessageBoxButtons AutoSelectButtons(ApplicationMessages applicationMessages)
			{
				if (applicationMessages == null || applicationMessages.Count == 0)
				{
					return _defaultMessageBoxButtons;
				}
				
				if (applicationMessages.CountType(ApplicationMessageType.Types.Confirmation) == applicationMessages.Count)
					return MessageBoxButtons.OK;
				
				if (applicationMessages.HasType(ApplicationMessageType.Types.Error))
					return MessageBoxButtons.RetryCancel;
				
				return _defaultMessageBoxButtons;
			}
			
			/// <summary>
			/// The exception's message goes first and the standard exception message second, with
			/// exception.Source as caption. A call Show(ex) binds to the one-parameter overload
			/// below, because C# prefers the candidate that needs no default argument filled in.
			/// </summary>
			public static DialogResult Show(Exception exception, bool showDialog = false)
			{
				var applicationMessages = new ApplicationMessages();
				applicationMessages.Add(new ApplicationMessage(exception));
				applicationMessages.Add(ApplicationMessage.StandardMessageOnException("EN"));
			
				return showDialog? ApplicationMessageBox.ShowDialog(applicationMessages, exception.Source) :
					ApplicationMessageBox.Show(applicationMessages, exception.Source);
			}
			public static DialogResult Show(Exception exception)
			{
				return ApplicationMessageBox.Show(new ApplicationMessages() { new ApplicationMessage(exception), ApplicationMessage.StandardMessageOnException("EN") }, exception.Source);
			}
			public static DialogResult ShowDialog(Exception exception)
			{
				return ApplicationMessageBox.ShowDialog(new ApplicationMessages() { new ApplicationMessage(exception), ApplicationMessage.StandardMessageOnException("EN") }, exception.Source);
			}

			/// <summary>
			/// The caption goes both into the new message list and to the window caption.
			/// </summary>
			public static DialogResult Show(string text, string caption, ApplicationMessageType.Types type)
			{
				return Show(new ApplicationMessages(text, caption, type), caption);
			}
			
			public static DialogResult ShowDialog(string text, string caption, ApplicationMessageType.Types type)
			{
				return ShowDialog(new ApplicationMessages(text, caption, type), caption);
			}
			
			public static DialogResult Show (ApplicationMessage applicationMessage, String caption = null)
			{
				ApplicationMessages applicationMessages = new ApplicationMessages(applicationMessage);
				MessageBoxButtons buttons = AutoSelectButtons(applicationMessages);
				return Show(applicationMessages, caption, buttons);
			}
			
			public static DialogResult ShowDialog (ApplicationMessage applicationMessage, String caption = null)
			{
				ApplicationMessages applicationMessages = new ApplicationMessages(applicationMessage);
				MessageBoxButtons buttons = AutoSelectButtons(applicationMessages);
				return ShowDialog(applicationMessages, caption, buttons);
			}
			
			public static DialogResult Show(ApplicationMessages applicationMessages, string caption = null)
			{
				MessageBoxButtons buttons = AutoSelectButtons(applicationMessages);
				return Show(applicationMessages, caption, buttons);
			}
			
			public static DialogResult ShowDialog(ApplicationMessages applicationMessages, string caption = null)
			{
				MessageBoxButtons buttons = AutoSelectButtons(applicationMessages);
				return ShowDialog(applicationMessages, caption, buttons);
			}
			
			/// <summary>
			/// A null or empty list returns Abort without creating a form. Show does not wait for a
			/// click, so the result is whatever DialogResult the form holds right after opening;
			/// the click handlers set it later.
			/// </summary>
			public static DialogResult Show(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
			{
				if (applicationMessages == null || applicationMessages.Count == 0)
				{
					return DialogResult.Abort;
				}
				ApplicationMessageConfirmationBox dlg = new ApplicationMessageConfirmationBox(applicationMessages, caption, buttons, defaultButton);
				dlg.Show();
				return dlg.DialogResult;
			}

			public static DialogResult ShowDialog(ApplicationMessages applicationMessages, string caption, MessageBoxButtons buttons ,MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
			{
				// Same early Abort as Show for a null or empty list, with no form created.
				if (applicationMessages == null || applicationMessages.Count == 0)
				{
					return DialogResult.Abort;
				}
				using ApplicationMessageConfirmationBox dlg = new ApplicationMessageConfirmationBox(applicationMessages, caption, buttons, defaultButton);
				// This blocks until a button or Escape closes the form, which is then disposed.
				return dlg.ShowDialog();
			}
			
			private MessageBoxButtons _messageBoxButtons;
			private string _caption;
			/// <summary>
			/// AutoSelectButtons falls back to this for an empty list and for lists that are
			/// neither all Confirmation nor hold an Error.
			/// </summary>
			private static MessageBoxButtons _defaultMessageBoxButtons = MessageBoxButtons.OK; 

			/// <summary>
			/// This button is also the form's CancelButton, so Escape runs this handler too.
			/// </summary>
			private void btnAnnuler_Click(object sender, System.EventArgs e)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			}
			/// <summary>
			/// The form stays open and its DialogResult is unchanged after exporting.
			/// </summary>
			private void btnExporter_Click(object sender, System.EventArgs e)
			{
				this.applicationMessageViewer1.ExportMessages(true, null, null);
			}
			/// <summary>
			/// Setting DialogResult before Close makes ShowDialog return Yes; Close also ends a
			/// form opened with Show.
			/// </summary>
			private void btnOui_Click(object sender, System.EventArgs e)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Yes;
				this.Close();
			}
			private void btnNon_Click(object sender, System.EventArgs e)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.No;
				this.Close();
			}
		}
	}
}
