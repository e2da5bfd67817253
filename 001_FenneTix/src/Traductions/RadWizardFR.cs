/*
 * Gives French labels for the wizard's Back, Next, Cancel, Finish and Help buttons; unlisted ids
 * return an empty string.
 */
using Telerik.WinControls.UI;

namespace FenneTix.Traductions
{
    public class RadWizardFR : RadWizardLocalizationProvider
    {
        public override string GetLocalizedString(string id)
		{
			switch (id)
			{
				case RadWizardStrings.BackButtonText: return "<   Précédent";
				case RadWizardStrings.NextButtonText: return "Suivant   >";
				case RadWizardStrings.CancelButtonText: return "Annuler";
				case RadWizardStrings.FinishButtonText: return "Terminer";
				// HTML-like markup underlines 'Aide' in the Help button text.
				case RadWizardStrings.HelpButtonText: return "<html><u>Aide</u></html>";
				default: return string.Empty;
			}
		}
    }
}
