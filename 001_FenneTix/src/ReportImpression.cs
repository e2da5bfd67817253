/*
 * Prints a report source fixed at construction to the system default printer, with the same checks
 * as OutilImpression.ImpressionParDefaut. The source is kept in a field, so one instance can print
 * the same report several times. Each call builds its own ReportProcessor and reports problems
 * through the returned ApplicationMessages instead of throwing.
 */
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using System.Drawing.Printing;
using FenneTix.Erreur;

namespace FenneTix
{
    public class ReportImpression
    {
        #region Variables

        private InstanceReportSource _InstanceReportSource;
        #endregion Variables

        #region Constructeurs/Destructeurs
        public ReportImpression(InstanceReportSource instanceReportSource)
        {
            _InstanceReportSource = instanceReportSource;
        }
        #endregion Constructeurs/Destructeurs

        public ApplicationMessages ImpressionParDefaut()
        {
            ApplicationMessages Messages = new ApplicationMessages();

            try
            {
                //Methode Telerik
                ReportProcessor reportProcessor = new ReportProcessor();
                //Methode via la classe PrinterSettings
                PrinterSettings _printerSettings = new PrinterSettings();

                if (_printerSettings != null)
                {
                    // Printing goes ahead only when the settings point at the default printer and
                    // that printer is valid; in every other case an error message is added and
                    // nothing is printed.
                    if (_printerSettings.IsDefaultPrinter == true && _printerSettings.IsValid == true)
                    {
                        PrintController printController = new StandardPrintController();
                        reportProcessor.PrintController = printController;

                        reportProcessor.PrintReport(_InstanceReportSource, _printerSettings);
                    }
                    else
                    {
                        if (_printerSettings.IsDefaultPrinter == false)
                        {
                            Messages.AddError("L'imprimante sélectionnée n'est pas celle définie par défaut.", "", "");
                        }
                        else
                        {
                            Messages.AddError("L'imprimante sélectionnée n'est pas valide.", "", "");
                        }
                    }
                }
                else
                {
                    Messages.AddError("Pas d'imprimante sélectionnée.", "", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception from ReportProcessor or the printer is caught here and returned as
                // an error.
                Messages.AddError(ex.Message, "Problème d'impression.", "");
            }

            return Messages;
        }
    }
}
