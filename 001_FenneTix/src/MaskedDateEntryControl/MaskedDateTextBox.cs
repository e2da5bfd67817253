using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MaskedDateEntryControl
{
	/// <summary>
	/// Zone de saisie d'une date au format jj/mm/aaaa, sur le modèle de MaskedTimeBox: un texte vide
	/// représente une date vide, un texte qui n'est pas une date lève InvalidDateEntered à la validation.
	/// </summary>
	public class MaskedDateTextBox : MaskedTextBox
	{
		private const string DEFAULT_MASK = "00/00/0000";
		private const string DATE_FORMAT = "dd/MM/yyyy";
		private const char DEFAULT_PROMPT = '_';
		public delegate void InvalidDateEntryHandler(object sender, InvalidDateTextEventArgs e);
		public event InvalidDateEntryHandler InvalidDateEntered;
		private string _errorMessage = "";
		private bool _RequireValidEntry = true;

		public MaskedDateTextBox()
		{
			this.Mask = DEFAULT_MASK;
			this.PromptChar = DEFAULT_PROMPT;
			this.Enter += MaskedDateTextBox_SelectAllOnEnter;
		}

		/// <summary>
		/// Message de la dernière date invalide, vide quand la date saisie est correcte.
		/// </summary>
		public string ErrorMessage
		{
			get { return this._errorMessage; }
		}

		/// <summary>
		/// Quand une date valide est exigée, le focus reste dans la zone tant que la date est invalide.
		/// </summary>
		public bool RequireValidEntry
		{
			get { return this._RequireValidEntry; }
			set { this._RequireValidEntry = value; }
		}

		/// <summary>
		/// Null quand le texte est vide ou n'est pas une date.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime? DateValue
		{
			get
			{
				DateTime dt;
				if (DateTime.TryParseExact(this.Text, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
				{
					return dt;
				}
				return null;
			}
			set
			{
				this.Text = value.HasValue ? value.Value.ToString(DATE_FORMAT, CultureInfo.InvariantCulture) : "";
			}
		}

		/// <summary>
		/// Un texte vide (seulement les séparateurs) est une date vide, donc valide.
		/// </summary>
		private bool IsValidDate()
		{
			string CurrentDate = this.Text.Replace("/", "").Replace(DEFAULT_PROMPT.ToString(), "").Trim();
			return string.IsNullOrEmpty(CurrentDate) || this.DateValue.HasValue;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.IsValidDate())
			{
				this._errorMessage = "";
			}
			else
			{
				this.OnInvalidDateEntry(this, new InvalidDateTextEventArgs(this.Text.Trim()));
				if (this._RequireValidEntry)
				{
					e.Cancel = true;
				}
			}
			base.OnValidating(e);
		}

		protected virtual void OnInvalidDateEntry(object sender, InvalidDateTextEventArgs e)
		{
			// Le message est connu avant les gestionnaires, qui peuvent lire ErrorMessage.
			this._errorMessage = e.Message;
			if (this._RequireValidEntry)
			{
				this.MaskedDateTextBox_SelectAllOnEnter(this, EventArgs.Empty);
			}
			this.InvalidDateEntered?.Invoke(this, e);
		}

		private void MaskedDateTextBox_SelectAllOnEnter(object sender, EventArgs e)
		{
			// Différé jusqu'à la fin du clic, qui replacerait le curseur.
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(() => this.SelectAll()));
			}
		}
	}
}
