// Stand-in for Telerik Document Processing spreadsheet model and xlsx provider: a small workbook written to .xlsx through DocumentFormat.OpenXml.
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet { internal static class EspaceDeNoms { } }

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _feuilles = new List<Worksheet>();
        public Worksheet Add() { var f = new Worksheet { Name = "Sheet" + (_feuilles.Count + 1) }; _feuilles.Add(f); return f; }
        public IEnumerator<Worksheet> GetEnumerator() => _feuilles.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex) { RowIndex = rowIndex; ColumnIndex = columnIndex; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class CellRange
    {
        public CellRange(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex) { FromIndex = new CellIndex(fromRowIndex, fromColumnIndex); ToIndex = new CellIndex(toRowIndex, toColumnIndex); }
        public CellIndex FromIndex { get; }
        public CellIndex ToIndex { get; }
    }

    /// <summary>Feuille : valeurs par (ligne, colonne), largeurs de colonnes et plage de filtre.</summary>
    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Valeurs = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal readonly Dictionary<int, double> Largeurs = new Dictionary<int, double>();
        public Worksheet() { Cells = new Cells(this); Columns = new Columns(this); }
        public string Name { get; set; }
        public Cells Cells { get; }
        public Columns Columns { get; }
        public AutoFilter Filter { get; } = new AutoFilter();
        public CellRange UsedCellRange => Valeurs.Count == 0 ? new CellRange(0, 0, 0, 0)
            : new CellRange(Valeurs.Keys.First(), Valeurs.Values.Min(l => l.Keys.First()), Valeurs.Keys.Last(), Valeurs.Values.Max(l => l.Keys.Last()));
        internal void Ecrire(int ligne, int colonne, object valeur)
        {
            if (!Valeurs.TryGetValue(ligne, out var l)) Valeurs[ligne] = l = new SortedDictionary<int, object>();
            l[colonne] = valeur;
        }
    }

    public class AutoFilter { public CellRange FilterRange { get; set; } }

    public class Cells
    {
        private readonly Worksheet _feuille;
        internal Cells(Worksheet feuille) { _feuille = feuille; }
        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(_feuille, rowIndex, columnIndex);
    }

    public class CellSelection
    {
        private readonly Worksheet _feuille;
        private readonly int _ligne, _colonne;
        internal CellSelection(Worksheet feuille, int ligne, int colonne) { _feuille = feuille; _ligne = ligne; _colonne = colonne; }
        public void SetValue(string value) => _feuille.Ecrire(_ligne, _colonne, value);
        public void SetValue(double value) => _feuille.Ecrire(_ligne, _colonne, value);
        public void SetValue(bool value) => _feuille.Ecrire(_ligne, _colonne, value);
        public void SetValue(DateTime value) => _feuille.Ecrire(_ligne, _colonne, value);
    }

    public class Columns
    {
        private readonly Worksheet _feuille;
        internal Columns(Worksheet feuille) { _feuille = feuille; }
        public ColumnSelection this[CellRange range] => new ColumnSelection(_feuille, range.FromIndex.ColumnIndex, range.ToIndex.ColumnIndex);
    }

    public class ColumnSelection
    {
        private readonly Worksheet _feuille;
        private readonly int _de, _a;
        internal ColumnSelection(Worksheet feuille, int de, int a) { _feuille = feuille; _de = de; _a = a; }
        /// <summary>Largeur (en caractères) d'après le texte le plus long de chaque colonne.</summary>
        public void AutoFitWidth()
        {
            // This stub counts characters, unlike Telerik, which measures the rendered text. The
            // width is the longest text plus 2, capped at 80. A 10-character value gives 12. A
            // column with no value in any row gives 2, and a sheet with no rows gives 10.
            for (int c = _de; c <= _a; c++)
                _feuille.Largeurs[c] = Math.Min(80, 2 + _feuille.Valeurs.Values.Select(l => l.TryGetValue(c, out var v) ? XlsxFormatProviderTexte(v).Length : 0).DefaultIfEmpty(8).Max());
        }
        private static string XlsxFormatProviderTexte(object v) => v is DateTime d ? d.ToString("g") : Convert.ToString(v) ?? "";
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        void Export(Workbook workbook, Stream output);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders;

    /// <summary>Ecrit un classeur en .xlsx (OpenXML) : textes en chaînes internes, nombres, booléens, dates en texte.</summary>
    public class XlsxFormatProvider : IWorkbookFormatProvider
    {
        public void Export(Workbook workbook, Stream output)
        {
            using (var doc = SpreadsheetDocument.Create(output, SpreadsheetDocumentType.Workbook)) Ajouter(doc, workbook);
        }

        /// <summary>Crée le fichier, ou y ajoute les feuilles s'il existe et que l'ajout est demandé.</summary>
        internal static void Ecrire(Workbook workbook, string fichier, bool ajoutSiExiste)
        {
            if (ajoutSiExiste && File.Exists(fichier))
                using (var doc = SpreadsheetDocument.Open(fichier, true)) Ajouter(doc, workbook);
            else
                using (var flux = File.Create(fichier)) new XlsxFormatProvider().Export(workbook, flux);
        }

        private static void Ajouter(SpreadsheetDocument doc, Workbook workbook)
        {
            var partie = doc.WorkbookPart ?? doc.AddWorkbookPart();
            if (partie.Workbook == null) partie.Workbook = new X.Workbook();
            var feuilles = partie.Workbook.GetFirstChild<X.Sheets>() ?? partie.Workbook.AppendChild(new X.Sheets());
            foreach (var f in workbook.Worksheets)
            {
                var noms = feuilles.Elements<X.Sheet>().Select(s => s.Name.Value).ToList();
                string nom = f.Name ?? "Sheet";
                for (int n = 2; noms.Contains(nom); n++) nom = f.Name + n;
                var pf = partie.AddNewPart<WorksheetPart>();
                var xf = new X.Worksheet();
                if (f.Largeurs.Count > 0)
                    xf.Append(new X.Columns(f.Largeurs.OrderBy(l => l.Key).Select(l => new X.Column { Min = (uint)l.Key + 1, Max = (uint)l.Key + 1, Width = l.Value, CustomWidth = true })));
                var donnees = new X.SheetData();
                foreach (var ligne in f.Valeurs)
                {
                    var xl = new X.Row { RowIndex = (uint)ligne.Key + 1 };
                    foreach (var c in ligne.Value) xl.Append(Cellule(Reference(ligne.Key, c.Key), c.Value));
                    donnees.Append(xl);
                }
                xf.Append(donnees);
                if (f.Filter.FilterRange != null && f.Valeurs.Count > 0)
                    xf.Append(new X.AutoFilter { Reference = Reference(f.Filter.FilterRange.FromIndex.RowIndex, f.Filter.FilterRange.FromIndex.ColumnIndex) + ":" + Reference(f.Filter.FilterRange.ToIndex.RowIndex, f.Filter.FilterRange.ToIndex.ColumnIndex) });
                pf.Worksheet = xf;
                uint id = feuilles.Elements<X.Sheet>().Select(s => s.SheetId.Value).DefaultIfEmpty(0u).Max() + 1;
                feuilles.Append(new X.Sheet { Id = partie.GetIdOfPart(pf), SheetId = id, Name = nom });
            }
            partie.Workbook.Save();
        }

        private static X.Cell Cellule(string reference, object valeur)
        {
            var c = new X.Cell { CellReference = reference };
            switch (valeur)
            {
                case double d: c.DataType = X.CellValues.Number; c.CellValue = new X.CellValue(d.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); break;
                case bool b: c.DataType = X.CellValues.Boolean; c.CellValue = new X.CellValue(b ? "1" : "0"); break;
                default:
                    c.DataType = X.CellValues.InlineString;
                    // A DateTime is written as text in the current culture's short date-and-time
                    // form, so Excel sees a string. Telerik stores it as a date number instead.
                    c.InlineString = new X.InlineString(new X.Text(valeur is DateTime t ? t.ToString("g") : Convert.ToString(valeur)) { Space = SpaceProcessingModeValues.Preserve });
                    break;
            }
            return c;
        }

        private static string Reference(int ligne, int colonne)
        {
            string lettres = "";
            for (int n = colonne + 1; n > 0; n = (n - 1) / 26) lettres = (char)('A' + (n - 1) % 26) + lettres;
            return lettres + (ligne + 1);
        }
    }
}
