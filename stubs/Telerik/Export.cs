// Stand-in for Telerik UI for WinForms grid export (GridViewSpreadExport, SpreadExportRenderer): writes the shown columns and rows to a real .xlsx.
using System.ComponentModel;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.WinControls.Export
{
    public enum SpreadExportFormat { Xlsx, Xls, Csv, Pdf }
    public enum HiddenOption { DoNotExport, ExportAlways, ExportAsHidden }
    public enum FileExportMode { NewSheetInExistingFile, CreateOrOverrideFile }

    public interface ISpreadExportRenderer { }
    /// <summary>Moteur d'écriture : le classeur est écrit en .xlsx par XlsxFormatProvider.</summary>
    public class SpreadExportRenderer : ISpreadExportRenderer { }

    /// <summary>Export d'une grille : une feuille avec les titres des colonnes puis une ligne par ligne retenue par les filtres.</summary>
    public class GridViewSpreadExport
    {
        public GridViewSpreadExport(RadGridView grid) { RadGridViewToExport = grid; }
        public RadGridView RadGridViewToExport { get; set; }
        public SpreadExportFormat ExportFormat { get; set; }
        public bool ExportVisualSettings { get; set; }
        public HiddenOption HiddenColumnOption { get; set; }
        public HiddenOption HiddenRowOption { get; set; }
        public FileExportMode FileExportMode { get; set; }
        public string SheetName { get; set; } = "Sheet1";
        public event ProgressChangedEventHandler AsyncExportProgressChanged;
        public event AsyncCompletedEventHandler AsyncExportCompleted;

        /// <summary>
        /// ExportFormat and the renderer argument are ignored and the file is always .xlsx, whereas
        /// Telerik writes the chosen format through the renderer.
        /// </summary>
        public void RunExport(string fileName, ISpreadExportRenderer renderer) => XlsxFormatProvider.Ecrire(Classeur(), fileName, FileExportMode == FileExportMode.NewSheetInExistingFile);

        /// <summary>La grille est lue tout de suite ; le fichier est écrit en tâche de fond, puis AsyncExportCompleted est levé sur le fil appelant.</summary>
        public void RunExportAsync(string fileName, ISpreadExportRenderer renderer)
        {
            Workbook classeur = Classeur();
            bool ajout = FileExportMode == FileExportMode.NewSheetInExistingFile;
            var contexte = SynchronizationContext.Current ?? new SynchronizationContext();
            Task.Run(() =>
            {
                Exception erreur = null;
                try { XlsxFormatProvider.Ecrire(classeur, fileName, ajout); } catch (Exception ex) { erreur = ex; }
                contexte.Post(_ =>
                {
                    AsyncExportProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, null));
                    AsyncExportCompleted?.Invoke(this, new AsyncCompletedEventArgs(erreur, false, fileName));
                }, null);
            });
        }

        private Workbook Classeur()
        {
            var grille = RadGridViewToExport;
            // With ExportAsHidden, hidden columns and rows are written like shown ones, whereas
            // Telerik marks them hidden in the sheet.
            var colonnes = grille.Columns.Where(c => c.IsVisible || HiddenColumnOption != HiddenOption.DoNotExport)
                .OrderBy(c => grille.GridViewElement.Columns[c.Name]?.DisplayIndex ?? c.Index).ToList();
            var lignes = grille.ChildRows.Where(l => l.IsVisible || HiddenRowOption != HiddenOption.DoNotExport).ToList();
            var classeur = new Workbook();
            var feuille = classeur.Worksheets.Add();
            feuille.Name = SheetName;
            for (int j = 0; j < colonnes.Count; j++) feuille.Cells[0, j].SetValue(colonnes[j].HeaderText);
            for (int i = 0; i < lignes.Count; i++)
                for (int j = 0; j < colonnes.Count; j++)
                {
                    object v = colonnes[j].ValeurAffichee(lignes[i].LireValeur(colonnes[j]));
                    if (v is bool b) feuille.Cells[i + 1, j].SetValue(b);
                    else if (v is DateTime d) feuille.Cells[i + 1, j].SetValue(d);
                    else if (v != null && (v.GetType().IsPrimitive || v is decimal)) feuille.Cells[i + 1, j].SetValue(Convert.ToDouble(v));
                    else if (v != null && !(v is Image)) feuille.Cells[i + 1, j].SetValue(colonnes[j].Texte(lignes[i].LireValeur(colonnes[j])));
                }
            if (ExportVisualSettings) feuille.Columns[feuille.UsedCellRange].AutoFitWidth();
            return classeur;
        }
    }
}
