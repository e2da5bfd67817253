/*
 * A Windows Forms masked text box fixed to a two-digit, colon, two-digit time pattern with an
 * underscore prompt. When focus leaves, it normalises the typed separators and pads single digits,
 * then validates the time. If the time is invalid, OnInvalidTimeEntry stores the message and
 * raises InvalidDateEntered. When valid entry is required, it also refocuses and reselects the
 * text and skips the base leave handling. TimeValue converts between the text and a nullable
 * TimeSpan.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FenneTix.Controles.MaskedTimeBox
{
	public class MaskedTimeBox : MaskedTextBox
	{

		private const string DEFAULT_MASK = "00:00";
		private const char DEFAULT_PROMPT = '_';
		private bool _Initialized = false;
		public event InvalidDateEntryHandler InvalidDateEntered;
		private string _errorMessage;
		public delegate void InvalidDateEntryHandler(object sender, InvalidTimeTextEventArgs e);
		private System.ComponentModel.IContainer components;
		public MaskedTimeBox() : this(true)
		{
		}
		public bool _RequireValidEntry = true;
		public MaskedTimeBox(bool RequireValidEntry = true)
		{
			this._RequireValidEntry = RequireValidEntry;
			this.Mask = DEFAULT_MASK;
			this.PromptChar = DEFAULT_PROMPT;
			this.Enter += MaskedTimeTextBox_SelectAllOnEnter;
			this.PreviewKeyDown += MaskedTimeBox_PreviewKeyDown;
			// The flag is set last because assigning Mask above already calls OnMaskChanged, which
			// would throw if the flag were set first.
			this._Initialized = true;
		}
		public string ErrorMessage
		{
			get
			{
				return this._errorMessage;
			}
		}

		/// <summary>
		/// Base is not called, so MaskChanged subscribers are never notified.
		/// </summary>
		protected override void OnMaskChanged(EventArgs e)
		{
			if (this._Initialized)
			{
				throw new NotImplementedException("The Mask is not changeable in this control");
			}
		}

		private void CorrectTimeText(MaskedTextBox timeTextBox)
		{
			Regex ChangeList = new Regex("(\\\\|-|\\.)");
			// Backslash, hyphen and period become colons before splitting. Index 1 relies on the
			// mask's literal colon being present.
			string[] newTimeString = ChangeList.Replace(timeTextBox.Text, ":").Split(':');
			string CurrentHour = newTimeString[0].Trim();
			string CurrentMin = newTimeString[1].Trim();
			// Pads lone digits, so hour "9" and minute "5" become "09:05".
			if (CurrentHour.Length == 1)
			{
				CurrentHour = "0" + CurrentHour;
			}
			if (CurrentMin.Length == 1)
			{
				CurrentMin = "0" + CurrentMin;
			}
			timeTextBox.Text = CurrentHour + ":" + CurrentMin;
		}

		protected virtual void MaskedTimeBox_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			MaskedTextBox timeTextBox = (MaskedTextBox)sender;
			// correct our entry if someone presses either a /, a \ or a . sign
			if (e.KeyCode == Keys.Divide | e.KeyCode == Keys.Oem5 | e.KeyCode == Keys.OemQuestion | e.KeyCode == Keys.OemPeriod | e.KeyValue == 190 | e.KeyValue == 191 | e.KeyValue == 110)
			{
				this.CorrectTimeText(timeTextBox);
			}
		}
		/// <summary>
		/// Blank input counts as valid, as does text that does not split into exactly two parts.
		/// Otherwise both parts must be two characters and TimeSpan.TryParse must accept them, so
		/// "12:75" fails because the minutes exceed 59.
		/// </summary>
		private bool IsValidTime(MaskedTextBox timeTextBox)
		{
			string CurrentTime = timeTextBox.Text.Replace(":", "").Trim();
			if (!string.IsNullOrEmpty(CurrentTime) & CurrentTime != "")
			{
				string[] d = timeTextBox.Text.Split(':');
				if (d.Length != 2)
				{
					return true;
				}
				string CurrentHour = d[0].Trim();
				string CurrentMin = d[1].Trim();
				//if the hour and minute parts both have a length of 2, 
				//proceed to try to parse the time into the testTime object. if it 
				//returns true, then the time's valid, return that value to the caller.
				if (CurrentHour.Length == 2 & CurrentMin.Length == 2)
				{
					TimeSpan testTime;
					if (TimeSpan.TryParse(timeTextBox.Text, out testTime))
					{
						return true;
					}
					return false;
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		protected override void OnLeave(EventArgs e)
		{
			this.CorrectTimeText(this);
			//see if our time is valid. if it is then do nothing, if not
			//raise the invalid time entry. if we are set 
			//to force a valid time -- dont leave the control.
			if (this.IsValidTime(this))
			{
				this._errorMessage = "";
				base.OnLeave(e);
			}
			else
			{
				// The args carry the trimmed text and the default message from
				// InvalidTimeTextEventArgs.
				this.OnInvalidTimeEntry(this, new InvalidTimeTextEventArgs(this.Text.Trim()));
				// When invalid entry is allowed, the leave completes even though the event was
				// raised.
				if (!this._RequireValidEntry)
				{
					base.OnLeave(e);
				}
			}

		}
		/// <summary>
		/// The message is stored first, so ErrorMessage reflects the failure whether or not focus
		/// is forced back.
		/// </summary>
		protected virtual void OnInvalidTimeEntry(object sender, InvalidTimeTextEventArgs e)
		{
			this._errorMessage = e.Message;
			if (this._RequireValidEntry)
			{
				this._errorMessage = e.Message;
				this.Focus();
				this.MaskedTimeTextBox_SelectAllOnEnter(this, new EventArgs());
			}
			if ((this.InvalidDateEntered != null))
			{
				this.InvalidDateEntered(this, e);
			}
		}


		public bool RequireValidEntry
		{
			get
			{
				return this._RequireValidEntry;
			}
			set
			{
				this._RequireValidEntry = value;
			}
		}

		private void MaskedTimeTextBox_SelectAllOnEnter(object sender, EventArgs e)
		{
			MaskedTextBox m = (MaskedTextBox)sender;
			// BeginInvoke defers SelectAll until the current event processing has finished.
			this.BeginInvoke(new MethodInvoker(() => m.SelectAll()));
		}
		public TimeSpan? TimeValue
		{
			// Returns null when the text does not parse, for example when it is empty.
			get
			{
				TimeSpan dt;
				TimeSpan? retTime = null;
				if (TimeSpan.TryParse(this.Text, out dt))
				{
					retTime = dt;
				}
				return retTime;
			}
			set
			{
				string textTime = "";
				if (value.HasValue == true)
				{
					// Only hours and minutes are written, so days and seconds in the value are
					// dropped. A null value clears the text.
					textTime = value.Value.ToString("hh\\:mm");
				}
				this.Text = textTime;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

	}
	/// <summary>
	/// Carries the rejected text and a message. The message defaults to a fixed French sentence
	/// unless the second constructor or the setter replaces it.
	/// </summary>
	public class InvalidTimeTextEventArgs : EventArgs
	{

		private string _Message = "L'heure entrée n'est pas correcte.";

		private string _InvalidDateString = "";

		public InvalidTimeTextEventArgs(string InvalidDateString)
		{
			this._InvalidDateString = InvalidDateString;
		}

		public InvalidTimeTextEventArgs(string InvalidDateString, string Message) : this(InvalidDateString)
		{
			this._Message = Message;
		}

		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				this._Message = value;
			}
		}

		public string InvalidDateString
		{
			get
			{
				return this._InvalidDateString;
			}
		}

	}
}
