/*
 * Sends a Telerik report document straight to a printer, with no preview. It prints to either the
 * system default printer or to printer settings the caller supplies. Each call wraps the document
 * in a new InstanceReportSource and prints through a new ReportProcessor. Failures are not thrown
 * to the caller. Unusable printer settings and any exception raised while printing are recorded as
 * errors in the returned ApplicationMessages, so callers must inspect it to know whether printing
 * happened.
 */
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using System.Drawing.Printing;

using FenneTix.Erreur;

namespace FenneTix
{
    public static class OutilImpression
    {
        public static ApplicationMessages ImpressionParDefaut(IReportDocument lReportDocument)
        {
            ApplicationMessages Messages = new ApplicationMessages();

            try
            {
                InstanceReportSource _InstanceReportSource = new InstanceReportSource();
                _InstanceReportSource.ReportDocument = lReportDocument;
                //Methode Telerik
                ReportProcessor reportProcessor = new ReportProcessor();
                //Methode via la classe PrinterSettings
                PrinterSettings _printerSettings = new PrinterSettings();

                // A PrinterSettings built with no arguments targets the system default printer, so
                // the IsDefaultPrinter test normally passes and IsValid decides whether the
                // printer is usable.
                if (_printerSettings != null)
                {
                    if (_printerSettings.IsDefaultPrinter == true && _printerSettings.IsValid == true)
                    {
                        // StandardPrintController prints without showing the status dialog that
                        // lists pages as they spool.
                        PrintController printController = new StandardPrintController();
                        reportProcessor.PrintController = printController;

                        reportProcessor.PrintReport(_InstanceReportSource, _printerSettings);
                    }
                    else
                    {
                        // Reached only when one of the two checks failed; a printer that is not
                        // the default is reported first, otherwise the printer is reported
                        // invalid.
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
                Messages.AddError(ex.Message, "Problème d'impression.", "");
            }

            return Messages;
        }

        public static ApplicationMessages Impression(IReportDocument lReportDocument, PrinterSettings PrinterSettings)
        {
            ApplicationMessages Messages = new ApplicationMessages();

            try
            {
                InstanceReportSource _InstanceReportSource = new InstanceReportSource();
                _InstanceReportSource.ReportDocument = lReportDocument;
                //Methode Telerik
                ReportProcessor reportProcessor = new ReportProcessor();
                //Methode via la classe PrinterSettings

                if (PrinterSettings != null)
                {
                    // Unlike ImpressionParDefaut, any valid printer is accepted here, such as one
                    // picked in a print dialog, and whether it is the default is not checked.
                    if (PrinterSettings.IsValid == true)
                    {
                        PrintController printController = new StandardPrintController();
                        reportProcessor.PrintController = printController;

                        reportProcessor.PrintReport(_InstanceReportSource, PrinterSettings);
                    }
                    else
                    {
                        Messages.AddError("L'imprimante sélectionnée n'est pas valide.", "", "");
                    }
                }
                else
                {
                    Messages.AddError("Pas d'imprimante sélectionnée.", "", "");
                }
            }
            catch (Exception ex)
            {
                Messages.AddError(ex.Message, "Problème d'impression.", "");
            }

            return Messages;
        }
    }
}
