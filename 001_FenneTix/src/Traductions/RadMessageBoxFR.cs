/*
 * Gives French captions for the seven standard message box buttons; any other id falls back to the
 * base provider's text.
 */
using Telerik.WinControls;

namespace FenneTix.Traductions
{
    public class RadMessageBoxFR : RadMessageLocalizationProvider
    {
        public override string GetLocalizedString(string id)
		{
			switch (id)
			{
				case RadMessageStringID.Abort: return "Arrêter";
				case RadMessageStringID.Cancel: return "Annuler";
				case RadMessageStringID.Ignore: return "Ignorer";
				case RadMessageStringID.No: return "Non";
				case RadMessageStringID.OK: return "OK";
				case RadMessageStringID.Retry: return "Ré-essayer";
				case RadMessageStringID.Yes: return "Oui";
				default: return base.GetLocalizedString(id);
			}
		}
    }
}
