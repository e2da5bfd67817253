// Stand-in for Telerik Reporting (InstanceReportSource, IReportDocument, ReportProcessor): prints a report document's text on the given printer through System.Drawing.Printing.
using System.Drawing.Printing;

namespace Telerik.Reporting
{
    /// <summary>Document imprimable (son texte est celui de ToString).</summary>
    public interface IReportDocument { }

    public abstract class ReportSource { }

    public class InstanceReportSource : ReportSource
    {
        public IReportDocument ReportDocument { get; set; }
    }
}

namespace Telerik.Reporting.Processing
{
    /// <summary>Imprime le document d'une source sur l'imprimante donnée.</summary>
    public class ReportProcessor
    {
        public PrintController PrintController { get; set; }

        public void PrintReport(ReportSource reportSource, PrinterSettings printerSettings)
        {
            var document = (reportSource as InstanceReportSource)?.ReportDocument;
            using (var impression = new PrintDocument { PrinterSettings = printerSettings, DocumentName = document?.GetType().Name ?? "" })
            {
                if (PrintController != null) impression.PrintController = PrintController;
                impression.PrintPage += (s, e) =>
                {
                    using (var police = new Font(FontFamily.GenericSansSerif, 10))
                        e.Graphics.DrawString(document?.ToString() ?? "", police, Brushes.Black, e.MarginBounds);
                    e.HasMorePages = false;
                };
                impression.Print();
            }
        }
    }
}
