using MaskedDateEntryControl;

namespace FenneTix.Tests
{
    public class DateSelectionTests
    {
        [Fact]
        public void Zone_de_date_accepte_une_date_tapee_et_signale_une_date_invalide()
        {
            using (var form = new Form())
            {
                // RequireValidEntry is false so an invalid entry does not cancel validation, and
                // the test can go on to inspect DateValue and the event.
                var zone = new MaskedDateTextBox { RequireValidEntry = false };
                form.Controls.Add(zone);
                var invalides = new List<string>();
                zone.InvalidDateEntered += (s, e) => invalides.Add(e.InvalidDateString);
                form.Show();

                // Eight digits without separators are read as day, month and year. The entry must
                // validate and raise no InvalidDateEntered.
                zone.Text = "15032024";
                Assert.True(form.ValidateChildren());
                Assert.Equal(new DateTime(2024, 3, 15), zone.DateValue);
                Assert.Empty(invalides);
                Assert.Equal("", zone.ErrorMessage);

                // A day that does not exist clears DateValue and raises the event once with the
                // raw text. It also leaves a non-empty ErrorMessage.
                zone.Text = "31/02/2024";
                form.ValidateChildren();
                Assert.Null(zone.DateValue);
                Assert.Equal(new[] { "31/02/2024" }, invalides);
                Assert.NotEqual("", zone.ErrorMessage);

                // Une zone vide est une date vide, pas une erreur; une date exigée garde le focus
                zone.DateValue = null;
                Assert.True(form.ValidateChildren());
                Assert.Equal("", zone.ErrorMessage);
                // Only with RequireValidEntry set does an invalid entry make ValidateChildren
                // return false.
                zone.RequireValidEntry = true;
                zone.Text = "99/99/2024";
                Assert.False(form.ValidateChildren());
            }
        }

        [Fact]
        public void Selection_de_date_donne_SelectedDate_et_SelectedDateOnly()
        {
            using (var form = new Form())
            {
                var selection = new ucDateSelection();
                form.Controls.Add(selection);
                int changements = 0;
                selection.SelectedDateChanged += (s, e) => changements++;
                form.Show();

                // SelectedDateOnly drops the time of day. Each of the two assignments raises
                // SelectedDateChanged exactly once.
                selection.SelectedDate = new DateTime(2024, 3, 15, 10, 30, 0);
                Assert.Equal(DateOnly.FromDateTime(new DateTime(2024, 3, 15)), selection.SelectedDateOnly);
                selection.SelectedDateOnly = DateOnly.FromDateTime(new DateTime(2025, 1, 2));
                Assert.Equal(new DateTime(2025, 1, 2), selection.SelectedDate);
                Assert.Equal(new DateTime(2025, 1, 2), selection.NullableSelectedDate);
                Assert.Equal(2, changements);

                // Une date tapée dans la zone devient la date sélectionnée à la validation
                var zone = selection.Controls.OfType<MaskedDateTextBox>().Single();
                zone.Text = "28/02/2024";
                form.ValidateChildren();
                Assert.Equal(new DateTime(2024, 2, 28), selection.SelectedDate);
                Assert.Equal(3, changements);

                // An impossible typed date does not keep the previous selection. SelectedDate
                // falls to DateTime.MinValue and NullableSelectedDate becomes null.
                zone.Text = "30/02/2024";
                form.ValidateChildren();
                Assert.Equal(DateTime.MinValue, selection.SelectedDate);
                Assert.Equal(DateOnly.MinValue, selection.SelectedDateOnly);
                Assert.Null(selection.NullableSelectedDate);
            }
        }
    }
}
