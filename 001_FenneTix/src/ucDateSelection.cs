/*
 * A date entry control that pairs a masked dd/mm/yyyy text box with a button that opens the
 * calendar window, both feeding one nullable backing date. Three properties expose that date: as a
 * nullable DateTime, as a DateTime with MinValue meaning empty, and as a DateOnly with MinValue
 * meaning empty. Every setter and both input paths pass through ChangeSelectedDate, which raises
 * SelectedDateChanged only when the value really differs. The setters then copy the date back into
 * the text box, and typing errors are shown through an ErrorProvider beside it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MaskedDateEntryControl;
using Telerik.WinControls.UI;

namespace FenneTix
{
    [DefaultBindingProperty("SelectedDate")]
    public partial class ucDateSelection : UserControl
    {
        private DateTime? _selectedDate;
        private bool _Changed;
        public event EventHandler SelectedDateChanged;

        public ucDateSelection()
        {
            InitializeComponent();
            _Changed = false;
        }

        /// <summary>
        /// The getter maps a stored MinValue to null, whereas SelectedDate returns the stored value
        /// unchanged.
        /// </summary>
        public DateTime? NullableSelectedDate
        {
            get
            {
                if (_selectedDate != null && _selectedDate.Value != DateTime.MinValue)
                {
                    return _selectedDate.Value;
                }
                else
                {
                    return null;
                }
            }
            set {
                // The event is raised inside ChangeSelectedDate before the text box is updated, so
                // handlers already see the new value through the properties while the box still
                // shows the old text.
                ChangeSelectedDate(value);

                txtDate2.DateValue = _selectedDate;

                if (_Changed)
                {
                    ExecSelectedDateChanged();
                }
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                if (_selectedDate != null)
                {
                    return _selectedDate.Value;
                }else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                // DateTime.MinValue stands for an empty date here: it clears both the backing
                // field and the text box.
                if (value != DateTime.MinValue)
                {
                    ChangeSelectedDate(value);

                    txtDate2.DateValue = value;

                    if (_Changed)
                    {
                        ExecSelectedDateChanged();
                    }

                }
                else
                {
                    ChangeSelectedDate(null);

                    txtDate2.DateValue = null;

                    if (_Changed)
                    {
                        ExecSelectedDateChanged();
                    }
                }
            }
        }

        public DateOnly SelectedDateOnly
        {
            get
            {
                if (_selectedDate != null)
                {
                    return DateOnly.FromDateTime( _selectedDate.Value);
                }
                else
                {
                    return DateOnly.MinValue;
                }
            }
            set
            {
                if (value != DateOnly.MinValue)
                {
                    // The DateOnly is stored at midnight, so SelectedDate read afterwards always
                    // has a 00:00 time.
                    DateTime vdate = value.ToDateTime(TimeOnly.MinValue) ;

                    ChangeSelectedDate(vdate);

                    txtDate2.DateValue = vdate;

                    if (_Changed)
                    {
                        ExecSelectedDateChanged();
                    }
                }
                else
                {
                    ChangeSelectedDate(null);

                    txtDate2.DateValue = null;

                    if (_Changed)
                    {
                        ExecSelectedDateChanged();
                    }
                }
            }
        }

        private void btnCalendrier_Click(object sender, EventArgs e)
        {
            using (var vForm = new frmCalendarToolWindow())
            {
                // Only an OK result applies the picked date, and a Cancel leaves the current date
                // untouched. A calendar selection of MinValue arrives as null and clears the
                // control.
                if (vForm.ShowDialog() == DialogResult.OK)
                {
                    ChangeSelectedDate(vForm.SelectedDate);

                    txtDate2.DateValue = vForm.SelectedDate;

                    if (_Changed)
                    {
                        ExecSelectedDateChanged();
                    }
                }
            }
        }

        private void txtDate2_Validated(object sender, EventArgs e)
        {
            // Runs after focus leaves the box. It copies the box's error message to the icon, and
            // an empty message removes any icon shown earlier.
            errorProviderDate.SetError(txtDate2, txtDate2.ErrorMessage);

            // Reading the box's parsed date back here is what lets typed input reach the backing
            // field and raise SelectedDateChanged.
            ChangeSelectedDate(txtDate2.DateValue);

            if (_Changed)
            {
                ExecSelectedDateChanged();
            }
        }

        private void txtDate2_InvalidDateEntered(object sender, InvalidDateTextEventArgs e)
        {
            errorProviderDate.SetError(txtDate2, txtDate2.ErrorMessage);
        }

        private void ChangeSelectedDate(DateTime? date)
        {
            // Nullable comparison treats two nulls as equal. Clearing an already empty control
            // raises nothing, and setting the same date twice raises the event only once.
            bool vChanged = date != _selectedDate; 
            
            _selectedDate = date;
            
            if (SelectedDateChanged != null && vChanged)
            { 
                SelectedDateChanged.Invoke(this, new EventArgs()); 
            }
        }

        private void ExecSelectedDateChanged()
        {
        }

        /// <summary>
        /// Write-only. Making the control read-only also disables the calendar button, so neither
        /// typing nor the calendar can change the date.
        /// </summary>
        public bool ReadOnly 
        {
            set 
            {  
                txtDate2.ReadOnly = value;
                btnCalendrier.Enabled=!value;
            }
        }
    }
}
