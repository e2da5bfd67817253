using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace FenneTix.Controles
{
	public static class RadGridTools
	{

		/// <summary>
		/// export au format XLS du RadGridView fourni en paramètre et place le fichier dans le répertoire fourni
		/// </summary>
		public static string ExportXLS(RadGridView gridView, string directoryName, string fileName, bool openFile = true)
		{
			string filename = Path.Combine(directoryName, fileName);
			GridViewSpreadExport spreadExporter = new GridViewSpreadExport(gridView);
			spreadExporter.ExportFormat = SpreadExportFormat.Xlsx;
			spreadExporter.ExportVisualSettings = true;
			// Hidden columns are left out, but hidden rows are still written.
			spreadExporter.HiddenColumnOption = HiddenOption.DoNotExport;
			spreadExporter.HiddenRowOption = HiddenOption.ExportAlways;
			spreadExporter.FileExportMode = FileExportMode.CreateOrOverrideFile;
			SpreadExportRenderer exportRenderer = new SpreadExportRenderer();
			spreadExporter.RunExport(filename, exportRenderer);
			if (openFile)
			{
				var startinfo = new ProcessStartInfo();
				startinfo.FileName = filename;
				startinfo.UseShellExecute = true;
				// With shell execute, null means no new process was started. The fallback is to
				// open the folder, and if that also returns null, to copy the folder path and tell
				// the user.
				if (Process.Start(startinfo) == null)
				{
					if (Process.Start(directoryName) == null)
					{
						Clipboard.SetText(directoryName);
						MessageBox.Show(string.Format("L'export xls ({1}) a été fait dans le répertoire {0}. Le nom du répertoire a été copié dans le presse-papiers.", directoryName, filename));
					}
				}
			}
			return filename;
		}

		/// <summary>
		/// export au format XLS du RadGridView fourni en paramètre et place de façon auto dans le répertoire Temp
		/// </summary>
		public static string ExportXLS(RadGridView lGrid, bool OpenFile = true)
		{
			// A fresh GUID name gives each export its own temp file, so an earlier export that is
			// still open never collides with a new one.
			string FileName = Guid.NewGuid().ToString() + ".xlsx";
			return ExportXLS(lGrid, Path.GetTempPath(), FileName, OpenFile);
		}

		/// <summary>
		/// export au format XLS des éléments filles du grid fourni en paramètre
		/// </summary>
		public static string ExportChildXLS(RadGridView lGrid, bool OpenFile = true)
		{
			string FileName = Guid.NewGuid().ToString() + ".xlsx";
			return ExportChildXLS(lGrid, Path.GetTempPath(), FileName, OpenFile);
		}

		/// <summary>
		/// export au format XLS des éléments filles du grid fourni en paramètre
		/// </summary>
		public static string ExportChildXLS(RadGridView lGrid, string directoryName, string fileName, bool openFile = true)
		{
			string filename = System.IO.Path.Combine(directoryName, fileName);

			System.Data.DataTable tb = new System.Data.DataTable();
			// Colonnes déjà créées, reconnues par leur objet colonne : une colonne du parent et une de
			// l'enfant portant le même nom restent deux colonnes.
			List<GridViewColumn> lsColumns = new List<GridViewColumn>();

			// Calcul du binding avec l'output
			foreach (GridViewRowInfo lRow in lGrid.ChildRows)
			{
				foreach (GridViewRowInfo lRowChild in lRow.ChildRows)
				{
					// Each child row becomes one record: the parent's cell values followed by the
					// child's. A parent with no child rows adds no record. Values are matched to
					// columns by position, so every row must list its cells in the same order as
					// the first one did.
					DataRow lRecord = tb.Rows.Add();
					List<object> lRecordvalues = new List<object>();

					foreach (GridViewCellInfo lCell in lRow.Cells.Cast<GridViewCellInfo>())
					{
						// Columns are created the first time a grid column appears and are titled
						// by HeaderText through the caption: the DataTable names them itself
						// (Column1, Column2...), so two columns may share the same header text.
						if (!lsColumns.Contains(lCell.ColumnInfo))
						{
							// DataTable columns cannot be typed as Nullable<T>, so a nullable grid
							// column (for example int?) is declared with its underlying type
							// (int).
							if (lGrid.Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments == null || lGrid.Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments.Count() == 0)
							{
								tb.Columns.Add(null, lGrid.Columns[lCell.ColumnInfo.Name].DataType).Caption = lCell.ColumnInfo.HeaderText;
							}
							else
							{
								tb.Columns.Add(null, lGrid.Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments[0]).Caption = lCell.ColumnInfo.HeaderText;
							}
							lsColumns.Add(lCell.ColumnInfo);
						}
						lRecordvalues.Add(lCell.Value);
					}

					foreach (GridViewCellInfo lCell in lRowChild.Cells.Cast<GridViewCellInfo>())
					{
						if (!lsColumns.Contains(lCell.ColumnInfo))
						{
							// Child columns are always looked up in the first child template,
							// whatever template the child row belongs to.
							if (lGrid.Templates[0].Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments == null || lGrid.Templates[0].Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments.Count() == 0)
							{
								tb.Columns.Add(null, lGrid.Templates[0].Columns[lCell.ColumnInfo.Name].DataType).Caption = lCell.ColumnInfo.HeaderText;
							}
							else
							{
								tb.Columns.Add(null, lGrid.Templates[0].Columns[lCell.ColumnInfo.Name].DataType.GenericTypeArguments[0]).Caption = lCell.ColumnInfo.HeaderText;
							}
							lsColumns.Add(lCell.ColumnInfo);
						}
						lRecordvalues.Add(lCell.Value);
					}
					lRecord.ItemArray = lRecordvalues.ToArray();
				}

			}


			// Calculation...

			Workbook wb = new Workbook();
			Worksheet sheet = wb.Worksheets.Add();

			// 1-DATABINDING CODE SNIPPET 
			// Columns:  
			int j = 0;
			foreach (DataColumn dtcolumn in tb.Columns)
			{
				sheet.Cells[0, j++].SetValue(dtcolumn.Caption);
			}
			// Rows: 
			int i = 1;
			foreach (DataRow item in tb.Rows)
			{
				j = 0;
				foreach (DataColumn dtcolumn in tb.Columns)
				{
					// Every value is written as text, so numbers and dates reach the sheet as
					// strings. Row i of the sheet holds DataTable row i-1, because row 0 is the
					// header.
					sheet.Cells[i, j].SetValue(tb.Rows[i - 1].ItemArray[j].ToString());
					j++;
				}
				i++;
			}

			// 2-Set the filtering  ...
			sheet.Filter.FilterRange = sheet.UsedCellRange;
			// 3-Set the column width to fit the content...
			sheet.Columns[sheet.UsedCellRange].AutoFitWidth();


			IWorkbookFormatProvider provider;
			provider = new XlsxFormatProvider();

			using (var output = System.IO.File.Create(filename))
			{
				provider.Export(wb, output);
			}


			if (openFile)
			{
				Process.Start(new ProcessStartInfo() { FileName = filename, UseShellExecute = true });
			}
			return filename;
		}

		public static string GetGridLayoutXML(RadGridView lGrid)
		{
			// Nettoyage des filtres pour avoir la totalité des colonnes
			lGrid.FilterDescriptors.Clear();
			// Désactivation du regroupement pour avoir une structure à plat
			lGrid.GroupDescriptors.Clear();

			var sb = new System.Text.StringBuilder();
			var writer = XmlWriter.Create(sb);
			lGrid.SaveLayout(writer);
			writer.Flush();
			return sb.ToString();
		}

		///<summary>
		///Méthode pour charger la grille avec l'ordre des colonnes certes, mais à partir du fichier XML
		/// le fichier XML peut présenter des inconsistances (il peut manquer des colonnes).
		/// Cette méthode permet de reprendre ces inconsistances
		/// </summary>
		private static void GridLayoutLoadCustom(RadGridView lGrid, string lParameterFilename)
		{
			// The snapshot grid holds the current layout, so it still has every column the saved
			// file may lack.
			RadGridView lTmpGrid = new RadGridView();
			string lGridLayoutXML = GetGridLayoutXML(lGrid);
			XmlReaderSettings settings = new XmlReaderSettings()
			{
				ConformanceLevel = ConformanceLevel.Fragment,
				IgnoreWhitespace = true,
				IgnoreComments = true
			};
			XmlReader lreader = XmlReader.Create(new StringReader(lGridLayoutXML), settings);
			lreader.Read();
			lTmpGrid.LoadLayout(lreader);
			List<LayoutColumn> lListLayoutColumn = new List<LayoutColumn>();
			foreach (GridViewDataColumn lColumn in lGrid.Columns)
			{
				lListLayoutColumn.Add(new LayoutColumn(lColumn));
			}

			using (StreamReader lStreamReader = new StreamReader(lParameterFilename, true))
			{
				string lColumnName = "";
				XDocument xDocument = XDocument.Load(lStreamReader);
				string lNewColumnsItem = string.Empty;
				foreach (XElement lElement in xDocument.Root.Element("MasterTemplate").Descendants("Columns").First().Descendants())
				{
					lColumnName = (string)lElement.Attribute("Name");
					string lColumnType = lElement.Name.ToString();
					// A saved element matches only if its Name equals the column name and its
					// element name contains the type name from GetColumnTypeName. SingleOrDefault
					// throws if two grid columns match.
					LayoutColumn lLayoutColumn = lListLayoutColumn.Where(x => x.ColumnName.Equals(lColumnName) && lColumnType.Contains(x.ColumnType)).SingleOrDefault();
					if (lLayoutColumn != null)
					{
						lLayoutColumn.PresentInXML = true;
						// Kept elements stay in file order, which is how the saved column order is
						// applied. Saved columns the grid no longer has are dropped.
						lNewColumnsItem += lElement.ToString();
					}
				}
				lStreamReader.Close();

				// The file on disk is overwritten with the pruned column list before it is loaded.
				xDocument.Root.Element("MasterTemplate").Element("Columns").ReplaceWith(XElement.Parse("<Columns>" + lNewColumnsItem + "</Columns>"));
				xDocument.Save(lParameterFilename);
				lGrid.LoadLayout(lParameterFilename);
				// dans le fichier de layout on perd les colonnes qui sont hors de l'affichage //
				// on cherche à les récupérer  //
				foreach (var lLayoutColumn in lListLayoutColumn.Where(x => !x.PresentInXML).ToList())
				{
					GridViewDataColumn lCol = lTmpGrid.Columns[lLayoutColumn.ColumnName];
					lGrid.Columns.Add(lCol);
				}
			}
		}

		/// <summary>
		/// The first matching test wins, so a column deriving from a type listed earlier reports
		/// that earlier name. Unlisted types report "GridViewColumn".
		/// </summary>
		private static string GetColumnTypeName(GridViewColumn column)
		{
			string lColumnType = "GridViewColumn";
			if (column is GridViewTextBoxColumn) lColumnType = "GridViewTextBoxColumn";
			else if (column is GridViewDateTimeColumn) lColumnType = "GridViewDateTimeColumn";
			else if (column is GridViewMultiComboBoxColumn) lColumnType = "GridViewMultiComboBoxColumn";
			else if (column is GridViewComboBoxColumn) lColumnType = "GridViewComboBoxColumn";
			else if (column is GridViewBrowseColumn) lColumnType = "GridViewBrowseColumn";
			else if (column is GridViewCalculatorColumn) lColumnType = "GridViewCalculatorColumn";
			else if (column is GridViewCheckBoxColumn) lColumnType = "GridViewCheckBoxColumn";
			else if (column is GridViewColorColumn) lColumnType = "GridViewColorColumn";
			else if (column is GridViewCommandColumn) lColumnType = "GridViewCommandColumn";
			else if (column is GridViewDecimalColumn) lColumnType = "GridViewDecimalColumn";
			else if (column is GridViewHyperlinkColumn) lColumnType = "GridViewHyperlinkColumn";
			else if (column is GridViewImageColumn) lColumnType = "GridViewImageColumn";
			else if (column is GridViewMaskBoxColumn) lColumnType = "GridViewMaskBoxColumn";
			else if (column is GridViewRatingColumn) lColumnType = "GridViewRatingColumn";

			return lColumnType;
		}

		public static string GetRowCountText(RadGridView lGrid)
		{
			string lRowCountText = string.Empty;
			// ChildRows reflects the current view, and any difference from Rows is reported as
			// filtering. For example, 120 rows with 35 shown gives "35 résultat(s) filtré(s) (sur
			// un total de 120)".
			if (lGrid.Rows.Count != lGrid.ChildRows.Count)
			{
				lRowCountText = lGrid.ChildRows.Count.ToString() + " résultat(s) filtré(s) (sur un total de " + lGrid.Rows.Count.ToString() + ")";
			}
			else if (lGrid.Rows.Count > 0)
			{
				lRowCountText = lGrid.Rows.Count.ToString() + " résultat(s)";
			}
			else
			{
				lRowCountText = "Aucun résultat";
			}
			return lRowCountText;
		}

		/// <summary>
		/// This overload counts template rows only and ignores filtering.
		/// </summary>
		public static string GetRowCountText(GridViewTemplate lGridTemplate)
		{
			string lRowCountText = string.Empty;
			if (lGridTemplate.Rows.Count > 0)
			{
				lRowCountText = lGridTemplate.Rows.Count.ToString() + " résultat(s)";
			}
			else
			{
				lRowCountText = "Aucun résultat";
			}
			return lRowCountText;
		}

		/// <summary>
		/// Recurses through every nested template, so the depth follows the template nesting.
		/// </summary>
		public static void ExpandAllRows(GridViewTemplate template, bool expanded)
		{
			foreach (GridViewRowInfo row in template.Rows)
			{
				row.IsExpanded = expanded;
			}
			if (template.Templates.Count > 0)
			{
				foreach (GridViewTemplate item in template.Templates)
				{
					ExpandAllRows(item, expanded);
				}
			}
		}

	}

	public class RadGridViewAddin
	{
		RadGridView _Grid;
		/// <summary>
		/// Nom de la colonne d'identité de la grille
		/// </summary>
		string _IdentityColumnName;
		/// <summary>
		/// Sélection de la grille, est conservée durant le chargement des données
		/// </summary>
		List<object> _Selection;

		public RadGridViewAddin(RadGridView grid, string identityColumnName = "")
		{
			_Grid = grid;
			_IdentityColumnName = "";
			if (!string.IsNullOrEmpty(identityColumnName))
			{
				_IdentityColumnName = identityColumnName;
				return;
			}
			else
			{
				// With no name given and no columns yet, the identity stays empty and selection is
				// neither saved nor restored.
				if (_Grid.Columns.Count > 0)
				{
					_IdentityColumnName = _Grid.Columns[0].Name;
				}
			}
		}

		public void LoadLayout(string xmlLayout)
		{
			GridLayoutLoad(xmlLayout);
		}

		public string GetGridLayoutXML()
		{
			// Nettoyage des filtres pour avoir la totalité des colonnes
			_Grid.FilterDescriptors.Clear();
			// Désactivation du regroupement pour avoir une structure à plat
			_Grid.GroupDescriptors.Clear();

			var sb = new System.Text.StringBuilder();
			var writer = XmlWriter.Create(sb);
			_Grid.SaveLayout(writer);
			writer.Flush();
			return sb.ToString();
		}

		/// <summary>
		/// Used as a parameter key "ParentName.GridName", so the grid must already have a parent.
		/// </summary>
		public string GridLayoutParameterName { get { return _Grid.Parent.Name + "." + _Grid.Name; } }

		/// <summary>
		/// Datasource du grid
		/// </summary>
		/// <value>The data source.</value>
		public object DataSource
		{
			get
			{
				return _Grid.DataSource;
			}
			set
			{
				// Rebinding rebuilds the rows, so identity values are captured first and matched
				// again afterwards.
				SaveSelection();
				if (_Grid != null)
				{
					// Invoke is synchronous, so the new rows exist before RestoreSelection runs.
					if (_Grid.InvokeRequired)
					{
						_Grid.Invoke(new MethodInvoker(
							() =>
							{
								_Grid.DataSource = value;
							}));
					}
					else
					{
						_Grid.DataSource = value;
					}
					RestoreSelection();
				}
			}
		}

		/// <summary>
		/// Sauvegarde la sélection en cours
		/// </summary>
		private void SaveSelection()
		{
			// Les lignes de la grille ne se lisent que sur le fil de l'interface.
			if (_Grid != null && _Grid.InvokeRequired) { _Grid.Invoke(new MethodInvoker(SaveSelection)); return; }
			_Selection = new List<object>();
			if (_Grid != null && !string.IsNullOrEmpty(_IdentityColumnName))
			{
				foreach (GridViewDataRowInfo lRow in _Grid.SelectedRows)
				{
					try
					{
						_Selection.Add(lRow.Cells[_IdentityColumnName].Value);
					}
					catch (Exception ex)
					{
						// A failing row is logged and skipped, and the other rows are still saved.
						FenneTix.Erreur.GestionErreur.Erreur("FenneTix/RadGridTools/RadGridViewAddin/SaveSelection: " + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// restore la dernière sélection en cours
		/// </summary>
		private void RestoreSelection()
		{
			// Les lignes de la grille ne se sélectionnent que sur le fil de l'interface.
			if (_Grid != null && _Grid.InvokeRequired) { _Grid.Invoke(new MethodInvoker(RestoreSelection)); return; }
			if (_Grid != null && _Selection.Count > 0 && !string.IsNullOrEmpty(_IdentityColumnName))
			{
				bool lFirst = true;
				foreach (object lKeyValue in _Selection)
				{
					foreach (GridViewDataRowInfo lRow in _Grid.Rows)
					{
						// Keys are compared as text, so boxed values of different types with the
						// same text (int 5 and long 5) match.
						string lCurKeyValue = lRow.Cells[_IdentityColumnName].Value.ToString();
						string lSelKeyValue = lKeyValue.ToString();
						if (lCurKeyValue == lSelKeyValue)
						{
							lRow.IsSelected = true;
							// Only the first restored key becomes current and is scrolled into
							// view. The break marks just the first row carrying a key.
							if (lFirst)
							{
								lRow.IsCurrent = true;
								lRow.EnsureVisible();
								lFirst = false;
							}
							break;
						}
					}
				}
			}
		}


		///<summary>
		///Méthode pour charger la grille avec l'ordre des colonnes certes, mais à partir du XML
		/// le XML peut présenter des inconsistances (il peut manquer des colonnes).
		/// Cette méthode permet de reprendre ces inconsistances
		///</summary>
		private void GridLayoutLoad(string xmlLayout)
		{
			// A null or empty layout leaves the grid unchanged.
			if (string.IsNullOrEmpty(xmlLayout)) return;

			RadGridView lTmpGrid = new RadGridView();
			string lGridLayoutXML = RadGridTools.GetGridLayoutXML(_Grid);
			XmlReaderSettings settings = new XmlReaderSettings()
			{
				ConformanceLevel = ConformanceLevel.Fragment,
				IgnoreWhitespace = true,
				IgnoreComments = true
			};
			XmlReader lreader = XmlReader.Create(new StringReader(lGridLayoutXML), settings);
			lreader.Read();
			lTmpGrid.LoadLayout(lreader);
			List<LayoutColumn> lListLayoutColumn = new List<LayoutColumn>();
			foreach (GridViewDataColumn lColumn in _Grid.Columns)
			{
				lListLayoutColumn.Add(new LayoutColumn(lColumn));
			}
			string lColumnName = "";
			XDocument xDocument = XDocument.Parse(xmlLayout);
			string lNewColumnsItem = string.Empty;
			foreach (XElement lElement in xDocument.Root.Element("MasterTemplate").Descendants("Columns").First().Descendants())
			{
				lColumnName = (string)lElement.Attribute("Name");
				string lColumnType = lElement.Name.ToString();
				LayoutColumn lLayoutColumn = lListLayoutColumn.Where(x => x.ColumnName.Equals(lColumnName) && lColumnType.Contains(x.ColumnType)).SingleOrDefault();
				if (lLayoutColumn != null)
				{
					lLayoutColumn.PresentInXML = true;
					lNewColumnsItem += lElement.ToString();
				}
			}

			xDocument.Root.Element("MasterTemplate").Element("Columns").ReplaceWith(XElement.Parse("<Columns>" + lNewColumnsItem + "</Columns>"));

			MemoryStream lMemoryStream = new MemoryStream();
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			xmlSettings.OmitXmlDeclaration = true;
			xmlSettings.Indent = true;
			using (XmlWriter xmlWriter = XmlWriter.Create(lMemoryStream, xmlSettings))
			{
				// Create new XML document containing the current element.
				xDocument.WriteTo(xmlWriter);
			}
			lMemoryStream.Position = 0;
			_Grid.LoadLayout(lMemoryStream);

			// dans le fichier de layout on perd les colonnes qui sont hors de l'affichage //
			// on cherche à les récupérer  //
			foreach (var lLayoutColumn in lListLayoutColumn.Where(x => !x.PresentInXML).ToList())
			{
				GridViewDataColumn lCol = lTmpGrid.Columns[lLayoutColumn.ColumnName];
				_Grid.Columns.Add(lCol);
			}
		}
	}

	/// <summary>
	/// Records whether a grid column was found in a saved layout. ColumnType is matched by
	/// substring against the XML element names.
	/// </summary>
	public class LayoutColumn
	{
		public LayoutColumn(GridViewDataColumn column)
		{
			ColumnName = column.Name;
			ColumnType = GetColumnTypeName(column);
			Column = column;
			PresentInXML = false;
		}

		public string ColumnName { get; set; }

		public string ColumnType { get; set; }

		public GridViewDataColumn Column { get; set; }

		public bool PresentInXML { get; set; }

		private string GetColumnTypeName(GridViewColumn column)
		{
			string lColumnType = "GridViewColumn";
			if (column is GridViewTextBoxColumn) lColumnType = "GridViewTextBoxColumn";
			else if (column is GridViewDateTimeColumn) lColumnType = "GridViewDateTimeColumn";
			else if (column is GridViewMultiComboBoxColumn) lColumnType = "GridViewMultiComboBoxColumn";
			else if (column is GridViewComboBoxColumn) lColumnType = "GridViewComboBoxColumn";
			else if (column is GridViewBrowseColumn) lColumnType = "GridViewBrowseColumn";
			else if (column is GridViewCalculatorColumn) lColumnType = "GridViewCalculatorColumn";
			else if (column is GridViewCheckBoxColumn) lColumnType = "GridViewCheckBoxColumn";
			else if (column is GridViewColorColumn) lColumnType = "GridViewColorColumn";
			else if (column is GridViewCommandColumn) lColumnType = "GridViewCommandColumn";
			else if (column is GridViewDecimalColumn) lColumnType = "GridViewDecimalColumn";
			else if (column is GridViewHyperlinkColumn) lColumnType = "GridViewHyperlinkColumn";
			else if (column is GridViewImageColumn) lColumnType = "GridViewImageColumn";
			else if (column is GridViewMaskBoxColumn) lColumnType = "GridViewMaskBoxColumn";
			else if (column is GridViewRatingColumn) lColumnType = "GridViewRatingColumn";

			return lColumnType;
		}
	}
}
