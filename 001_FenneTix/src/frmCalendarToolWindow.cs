/*
 * A fixed tool window that lets the user pick one date from a calendar. It closes with OK as soon
 * as the calendar selection changes, or with Cancel from the close button, and callers read
 * SelectedDate after ShowDialog. On load it switches the current thread to a French (Belgium)
 * culture starting weeks on Monday, then centres itself on its owner.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FenneTix
{
    public partial class frmCalendarToolWindow : RadForm
    {
        private DateTime? _selectedDate;

        public frmCalendarToolWindow()
        {
            InitializeComponent();
        }

        public DateTime? SelectedDate
        {
            get
            {
                // A stored DateTime.MinValue is treated the same as no selection, so either case
                // returns null.
                if (_selectedDate!=null && _selectedDate.Value != DateTime.MinValue)    
                {
                    return _selectedDate.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        private void radCalendar1_SelectionChanged(object sender, EventArgs e)
        {
            _selectedDate = radCalendar1.SelectedDate;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmCalendarToolWindow_Load(object sender, EventArgs e)
        {
            // GetCultureInfo returns a read-only culture, so it is cloned before FirstDayOfWeek
            // can be changed; the thread culture set here stays in effect for the whole thread
            // after the window closes.
            var culture = (CultureInfo)System.Globalization.CultureInfo.GetCultureInfo("fr-BE").Clone();
            culture.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            radCalendar1.Culture = culture;

            if (this.Owner != null)
            {
                StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                // Centres on the owner: an owner at X=100 and 800 wide with this window 400 wide
                // gives 100+400-200=300; a negative result falls back to the owner's left edge.
                int x = this.Owner.Location.X + this.Owner.Width / 2 - this.Width / 2;
                if (x < 0)
                {
                    x = this.Owner.Location.X;
                }

                int y = this.Owner.Location.Y + this.Owner.Height / 2 - this.Height / 2;
                if (y < 0)
                {
                    y = this.Owner.Location.Y;
                }
                this.Location = new Point(x,y);
            }
        }
    }
}
