// Stand-in for Telerik UI for WinForms grid model (templates, columns, rows, cells, event arguments) behind RadGridView.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public interface IGridViewDefinition { }
    public class TableViewDefinition : IGridViewDefinition { }

    public class GridViewColumn
    {
        private string _name = "", _headerText = "";
        private bool _isVisible = true;
        private int _width = 100, _minWidth = 20;
        public GridViewTemplate OwnerTemplate { get; internal set; }
        public string Name { get => _name; set { _name = value ?? ""; Changer(); } }
        public string HeaderText { get => _headerText; set { _headerText = value ?? ""; Changer(); } }
        public bool IsVisible { get => _isVisible; set { if (_isVisible == value) return; _isVisible = value; Changer(); } }
        public int Width { get => _width; set { if (_width == value) return; _width = value; Changer(); } }
        public int MinWidth { get => _minWidth; set { _minWidth = value; Changer(); } }
        public int MaxWidth { get; set; }
        /// <summary>
        /// AllowFiltering and AllowSort are only stored in this stub and change nothing, while in
        /// Telerik setting them to false stops the user from filtering or sorting by that column.
        /// </summary>
        public bool AllowFiltering { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool EnableExpressionEditor { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public int Index => OwnerTemplate?.Columns.IndexOf(this as GridViewDataColumn) ?? -1;
        protected void Changer() => OwnerTemplate?.ColonnesModifiees();
    }

    public class GridViewDataColumn : GridViewColumn
    {
        private string _fieldName = "";
        private Type _dataType;
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { Name = FieldName = HeaderText = fieldName; }
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changer(); } }
        /// <summary>Type de la propriété liée (connu après la liaison), sinon string.</summary>
        public Type DataType { get => _dataType ?? typeof(string); set => _dataType = value; }
        public string FormatString { get; set; } = "";
        public bool WrapText { get; set; }
        public bool Multiline { get; set; }
        public bool StretchVertically { get; set; } = true;

        /// <summary>Valeur montrée dans la cellule pour la valeur liée.</summary>
        public virtual object ValeurAffichee(object valeur) => valeur;

        /// <summary>Texte de la cellule (servant aux filtres de texte et à l'export).</summary>
        public virtual string Texte(object valeur)
        {
            object v = ValeurAffichee(valeur);
            if (v == null || v is Image) return "";
            return string.IsNullOrEmpty(FormatString) ? Convert.ToString(v, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, FormatString, v);
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public int MaxLength { get; set; }
    }
    public class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() { }
        public GridViewDecimalColumn(string fieldName) : base(fieldName) { }
    }
    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() { }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { }
    }
    public class GridViewImageColumn : GridViewDataColumn
    {
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }
    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() { }
        public GridViewDateTimeColumn(string fieldName) : base(fieldName) { }
    }

    /// <summary>Colonne liste : montre le DisplayMember de l'élément de sa DataSource dont le ValueMember vaut la valeur liée.</summary>
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        private object _dataSource;
        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }
        public object DataSource { get => _dataSource; set { _dataSource = value; Changer(); } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public override object ValeurAffichee(object valeur)
        {
            if (valeur == null || !(Lecture.Liste(_dataSource) is IEnumerable liste)) return valeur;
            foreach (object element in liste)
            {
                object cle = string.IsNullOrEmpty(ValueMember) ? element : Lecture.Valeur(element, ValueMember);
                if (Equals(cle, valeur) || Convert.ToString(cle) == Convert.ToString(valeur))
                    return string.IsNullOrEmpty(DisplayMember) ? element : Lecture.Valeur(element, DisplayMember);
            }
            return null;
        }
    }
    public class GridViewMultiComboBoxColumn : GridViewComboBoxColumn { }
    public class GridViewBrowseColumn : GridViewDataColumn { }
    public class GridViewCalculatorColumn : GridViewDataColumn { }
    public class GridViewColorColumn : GridViewDataColumn { }
    public class GridViewCommandColumn : GridViewDataColumn { }
    public class GridViewHyperlinkColumn : GridViewDataColumn { }
    public class GridViewMaskBoxColumn : GridViewDataColumn { }
    public class GridViewRatingColumn : GridViewDataColumn { }

    /// <summary>Lecture de propriétés par nom (chemin "A.B" accepté) et de sources de données.</summary>
    internal static class Lecture
    {
        public static object Valeur(object element, string chemin)
        {
            foreach (string partie in chemin.Split('.'))
            {
                if (element == null) return null;
                PropertyDescriptor p = TypeDescriptor.GetProperties(element)[partie];
                if (p == null) return null;
                element = p.GetValue(element);
            }
            return element;
        }
        public static PropertyDescriptor Propriete(object element, string chemin)
        {
            string[] parties = chemin.Split('.');
            for (int i = 0; i < parties.Length - 1 && element != null; i++) element = TypeDescriptor.GetProperties(element)[parties[i]]?.GetValue(element);
            return element == null ? null : TypeDescriptor.GetProperties(element)[parties.Last()];
        }
        public static IEnumerable Liste(object source) => source is IListSource ls ? ls.GetList() : source is string ? null : source as IEnumerable;
    }

    public class GridViewColumnCollection : RadCollection<GridViewDataColumn>
    {
        private readonly GridViewTemplate _template;
        internal GridViewColumnCollection(GridViewTemplate template) : base(c => { c.OwnerTemplate = template; template.ColonnesModifiees(); }, c => template.ColonnesModifiees()) { _template = template; }
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);
    }

    public class GridViewCellInfo
    {
        internal GridViewCellInfo(GridViewRowInfo row, GridViewDataColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewDataColumn ColumnInfo { get; }
        public object Value { get => RowInfo.LireValeur(ColumnInfo); set => RowInfo.EcrireValeur(ColumnInfo, value); }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo _row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }
        private IList<GridViewDataColumn> Colonnes => (IList<GridViewDataColumn>)_row.ViewTemplate?.Columns ?? new GridViewDataColumn[0];
        public int Count => Colonnes.Count;
        public GridViewCellInfo this[int index] => new GridViewCellInfo(_row, Colonnes[index]);
        public GridViewCellInfo this[string name] => new GridViewCellInfo(_row, _row.ViewTemplate.Columns[name] ?? throw new ArgumentException("Colonne inconnue : " + name));
        public IEnumerator<GridViewCellInfo> GetEnumerator() => Colonnes.Select(c => new GridViewCellInfo(_row, c)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewRowInfo
    {
        private readonly Dictionary<GridViewDataColumn, object> _valeursLibres = new Dictionary<GridViewDataColumn, object>();
        private bool _isVisible = true, _isSelected;
        internal DataGridViewRow Vue;

        public GridViewRowInfo(GridViewTemplate viewTemplate) { ViewTemplate = viewTemplate; Cells = new GridViewCellInfoCollection(this); }
        public GridViewTemplate ViewTemplate { get; }
        public object DataBoundItem { get; internal set; }
        public GridViewCellInfoCollection Cells { get; }
        public GridViewRowCollection ChildRows { get; } = new GridViewRowCollection();
        public bool IsExpanded { get; set; }
        public int Index => ViewTemplate?.Rows.IndexOf(this) ?? -1;

        public bool IsVisible
        {
            get => _isVisible;
            set { if (_isVisible == value) return; _isVisible = value; ViewTemplate?.Grille?.LigneVisibilite(this); }
        }
        public bool IsSelected
        {
            get => Vue?.DataGridView != null ? Vue.Selected : _isSelected;
            set { _isSelected = value; ViewTemplate?.Grille?.LigneSelection(this, value); }
        }
        public bool IsCurrent
        {
            get => ViewTemplate?.Grille?.CurrentRow == this;
            set { if (value) ViewTemplate?.Grille?.LigneCourante(this); }
        }
        public void EnsureVisible() => ViewTemplate?.Grille?.LigneMontrer(this);

        internal object LireValeur(GridViewDataColumn colonne)
        {
            if (DataBoundItem != null && !string.IsNullOrEmpty(colonne.FieldName)) return Lecture.Valeur(DataBoundItem, colonne.FieldName);
            return _valeursLibres.TryGetValue(colonne, out var v) ? v : null;
        }
        internal void EcrireValeur(GridViewDataColumn colonne, object valeur)
        {
            var p = DataBoundItem != null && !string.IsNullOrEmpty(colonne.FieldName) ? Lecture.Propriete(DataBoundItem, colonne.FieldName) : null;
            if (p != null && !p.IsReadOnly) p.SetValue(Lecture.Valeur(DataBoundItem, string.Join(".", colonne.FieldName.Split('.').Reverse().Skip(1).Reverse())) ?? DataBoundItem, valeur);
            else _valeursLibres[colonne] = valeur;
            ViewTemplate?.Grille?.LigneValeurs(this);
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo { public GridViewDataRowInfo(GridViewTemplate viewTemplate) : base(viewTemplate) { } }
    public class GridViewFilteringRowInfo : GridViewRowInfo { public GridViewFilteringRowInfo(GridViewTemplate viewTemplate) : base(viewTemplate) { } }
    public class GridViewTableHeaderRowInfo : GridViewRowInfo { public GridViewTableHeaderRowInfo(GridViewTemplate viewTemplate) : base(viewTemplate) { } }

    /// <summary>
    /// This collection has no Add or Remove, unlike the Rows collection in Telerik, which lets rows
    /// be added directly to an unbound grid.
    /// </summary>
    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        internal readonly List<GridViewRowInfo> Liste = new List<GridViewRowInfo>();
        public int Count => Liste.Count;
        public GridViewRowInfo this[int index] => Liste[index];
        public int IndexOf(GridViewRowInfo row) => Liste.IndexOf(row);
        public IEnumerator<GridViewRowInfo> GetEnumerator() => Liste.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewSelectedRowsCollection : System.Collections.ObjectModel.ReadOnlyCollection<GridViewRowInfo>
    {
        public GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    public class GridViewTemplateCollection : RadCollection<GridViewTemplate> { }

    /// <summary>
    /// Modèle d'une grille : colonnes, lignes liées à la DataSource (Rows), lignes retenues par les
    /// filtres et rangées selon les regroupements (ChildRows).
    /// </summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private object _dataSource;
        private int _initialisation;
        private bool _enableFiltering, _showFilteringRow = true;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            FilterDescriptors.Changed += (s, e) => { Filtrer(); Grille?.FiltreModifie(); };
        }

        internal RadGridView Grille { get; set; }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; } = new GridViewRowCollection();
        public GridViewRowCollection ChildRows { get; } = new GridViewRowCollection();
        public GridViewTemplateCollection Templates { get; } = new GridViewTemplateCollection();
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public bool AutoGenerateColumns { get; set; } = true;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public bool EnableFiltering { get => _enableFiltering; set { _enableFiltering = value; ColonnesModifiees(); } }
        public bool ShowFilteringRow { get => _showFilteringRow; set { _showFilteringRow = value; ColonnesModifiees(); } }
        public bool EnableGrouping { get; set; } = true;
        public bool ShowHeaderCellButtons { get; set; }
        public bool ShowRowHeaderColumn { get; set; } = true;
        public bool ShowTotals { get; set; }
        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AllowDragToGroup { get; set; } = true;
        public bool AllowEditRow { get; set; } = true;
        public bool ReadOnly { get; set; }
        public IGridViewDefinition ViewDefinition { get; set; } = new TableViewDefinition();

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList ancienne) ancienne.ListChanged -= ListeModifiee;
                _dataSource = value;
                if (_dataSource is IBindingList nouvelle) nouvelle.ListChanged += ListeModifiee;
                Lier();
            }
        }

        private void ListeModifiee(object sender, ListChangedEventArgs e) => Lier();

        /// <summary>Reconstruit les lignes depuis la DataSource puis les filtre.</summary>
        internal void Lier()
        {
            Rows.Liste.Clear();
            IEnumerable source = Lecture.Liste(_dataSource);
            if (source != null)
            {
                PropertyDescriptorCollection proprietes = ListBindingHelper.GetListItemProperties(_dataSource);
                if (AutoGenerateColumns && Columns.Count == 0)
                {
                    _initialisation++;
                    foreach (PropertyDescriptor p in proprietes) Columns.Add(ColonnePour(p));
                    _initialisation--;
                }
                foreach (var c in Columns)
                    if (!string.IsNullOrEmpty(c.FieldName) && proprietes[c.FieldName] != null) c.DataType = proprietes[c.FieldName].PropertyType;
                foreach (object element in source) Rows.Liste.Add(new GridViewDataRowInfo(this) { DataBoundItem = element });
            }
            Filtrer();
            Grille?.Lie();
        }

        private static GridViewDataColumn ColonnePour(PropertyDescriptor p)
        {
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            GridViewDataColumn c = t == typeof(bool) ? new GridViewCheckBoxColumn() : t == typeof(DateTime) ? new GridViewDateTimeColumn()
                : t.IsPrimitive || t == typeof(decimal) ? new GridViewDecimalColumn() : typeof(Image).IsAssignableFrom(t) ? new GridViewImageColumn() : (GridViewDataColumn)new GridViewTextBoxColumn();
            c.Name = c.FieldName = p.Name;
            c.HeaderText = p.DisplayName;
            return c;
        }

        /// <summary>Colonne nommée par un filtre : par nom de colonne, sinon par champ lié.</summary>
        internal GridViewDataColumn ColonneFiltre(string nom) => Columns[nom] ?? Columns.FirstOrDefault(c => c.FieldName == nom);

        /// <summary>
        /// Only FilterDescriptors shape ChildRows in this stub and GroupDescriptors are never
        /// applied, whereas Telerik fills ChildRows with group rows when the grid is grouped.
        /// </summary>
        internal void Filtrer()
        {
            ChildRows.Liste.Clear();
            ChildRows.Liste.AddRange(Rows.Liste.Where(Retenue));
        }

        private bool Retenue(GridViewRowInfo ligne)
        {
            foreach (FilterDescriptor f in FilterDescriptors)
            {
                if (string.IsNullOrEmpty(f.PropertyName)) continue;
                var col = ColonneFiltre(f.PropertyName);
                object valeur = col != null ? ligne.LireValeur(col) : Lecture.Valeur(ligne.DataBoundItem, f.PropertyName);
                if (!f.Satisfait(valeur, col?.Texte(valeur))) return false;
            }
            return true;
        }

        internal void ColonnesModifiees() { if (_initialisation == 0) Grille?.Afficher(); }
        public void BeginInit() => _initialisation++;
        public void EndInit() { if (_initialisation > 0) _initialisation--; ColonnesModifiees(); }
        internal bool EnInitialisation => _initialisation > 0;
    }

    public class MasterGridViewTemplate : GridViewTemplate { }

    // Arguments et délégués des évènements de la grille
    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
        public object Value => Row != null && Column is GridViewDataColumn c ? Row.LireValeur(c) : null;
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewBindingCompleteEventArgs : EventArgs
    {
        public GridViewBindingCompleteEventArgs(ListChangedType listChangedType) { ListChangedType = listChangedType; }
        public ListChangedType ListChangedType { get; }
    }
    public delegate void GridViewBindingCompleteEventHandler(object sender, GridViewBindingCompleteEventArgs e);

    public class GridViewCollectionChangedEventArgs : EventArgs
    {
        public GridViewCollectionChangedEventArgs(GridViewTemplate template, NotifyCollectionChangedAction action) { GridViewTemplate = template; Action = action; }
        public GridViewTemplate GridViewTemplate { get; }
        public NotifyCollectionChangedAction Action { get; }
    }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    /// <summary>Cellule telle que la grille la dessine.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public GridViewColumn ColumnInfo { get; internal set; }
        public object Value { get; internal set; }
    }
    public class GridDataCellElement : GridCellElement { }
    public class GridImageCellElement : GridDataCellElement { }
    public class GridHeaderCellElement : GridCellElement { }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement) { CellElement = cellElement; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(object provider, RadDropDownMenu menu) { ContextMenuProvider = provider; ContextMenu = menu; }
        public object ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
}
