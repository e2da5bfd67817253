// Stand-in for Telerik UI for WinForms RadGridView: a DataGridView that shows its template's filtered rows through typed columns.
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml;
using System.Xml.Linq;
using Telerik.WinControls.Data;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Grille : le modèle (MasterTemplate) tient colonnes, lignes et filtres ; un DataGridView
    /// non lié affiche les lignes retenues. Avec EnableFiltering, une ligne de filtres (une zone
    /// par colonne, alignée sur elle) est posée au-dessus des en-têtes et écrit des FilterDescriptor.
    /// </summary>
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly DataGridView _dgv = new VueGrille();
        private readonly List<Control> _editeurs = new List<Control>();
        private readonly Panel _filtres = new Panel { Dock = DockStyle.Top, Height = 24, Visible = false };
        private int _silence;
        private bool _depuisEditeur;
        private Tuple<string, ListSortDirection> _tri;

        public event EventHandler SelectionChanged;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewBindingCompleteEventHandler DataBindingComplete;
        public event GridViewCollectionChangedEventHandler FilterChanged;
        public event CellFormattingEventHandler CellFormatting;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;

        private class VueGrille : DataGridView
        {
            public VueGrille() { DoubleBuffered = true; }
            /// <summary>Un clic reprend le focus, que Mono laisse perdu après un dialogue modal quand la grille était le contrôle actif.</summary>
            protected override void OnMouseDown(MouseEventArgs e) { if (!Focused) Focus(); base.OnMouseDown(e); }
        }

        public RadGridView()
        {
            MasterTemplate.Grille = this;
            _dgv.Dock = DockStyle.Fill;
            _dgv.AllowUserToAddRows = _dgv.AllowUserToDeleteRows = false;
            _dgv.AllowUserToOrderColumns = true;
            // The view is always read-only, so ReadOnly = false does not let cells be edited as it
            // does in Telerik.
            _dgv.ReadOnly = true;
            _dgv.MultiSelect = false;
            _dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgv.BackgroundColor = SystemColors.Window;
            _dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgv.RowHeadersWidth = 24;
            _dgv.SelectionChanged += (s, e) => { if (_silence == 0) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            _dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) CellDoubleClick?.Invoke(this, ArgsCellule(e.RowIndex, e.ColumnIndex)); };
            _dgv.CellFormatting += FormaterCellule;
            _dgv.MouseUp += (s, e) =>
            {
                var zone = _dgv.HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right && (zone.Type == DataGridViewHitTestType.Cell || zone.Type == DataGridViewHitTestType.ColumnHeader)) OuvrirMenu(zone.RowIndex, zone.ColumnIndex);
            };
            _dgv.ColumnWidthChanged += (s, e) => PlacerFiltres();
            _dgv.ColumnDisplayIndexChanged += (s, e) => PlacerFiltres();
            _dgv.Scroll += (s, e) => PlacerFiltres();
            _dgv.SizeChanged += (s, e) => PlacerFiltres();
            _dgv.Paint += DessinerAucuneDonnee;
            // Un tri par l'en-tête range aussi ChildRows (ordre exporté) et survit au rechargement.
            _dgv.Sorted += (s, e) =>
            {
                _tri = Tuple.Create(_dgv.SortedColumn.Name, _dgv.SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
                ChildRows.Liste.Clear();
                ChildRows.Liste.AddRange(_dgv.Rows.Cast<DataGridViewRow>().Select(r => (GridViewRowInfo)r.Tag));
            };
            // Mono ne signale pas les largeurs recalculées en mode Fill : les zones de filtre suivent au dessin.
            _dgv.Paint += (s, e) => PlacerFiltres();
            Controls.Add(_dgv);
            Controls.Add(_filtres);
        }

        public MasterGridViewTemplate MasterTemplate { get; } = new MasterGridViewTemplate();
        public RadElement RootElement { get; } = new RadElement();
        /// <summary>
        /// The theme name is only stored and does not change the look, unlike Telerik.
        /// </summary>
        public string ThemeName { get; set; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows => MasterTemplate.Rows;
        public GridViewRowCollection ChildRows => MasterTemplate.ChildRows;
        public GridViewTemplateCollection Templates => MasterTemplate.Templates;
        public FilterDescriptorCollection FilterDescriptors => MasterTemplate.FilterDescriptors;
        public GroupDescriptorCollection GroupDescriptors => MasterTemplate.GroupDescriptors;
        public object DataSource { get => MasterTemplate.DataSource; set => MasterTemplate.DataSource = value; }
        public bool EnableFiltering { get => MasterTemplate.EnableFiltering; set => MasterTemplate.EnableFiltering = value; }
        public bool MultiSelect { get => _dgv.MultiSelect; set => _dgv.MultiSelect = value; }
        public bool ReadOnly { get => MasterTemplate.ReadOnly; set => MasterTemplate.ReadOnly = value; }
        public bool AutoSizeRows { get => _dgv.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; set => _dgv.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        /// <summary>
        /// ShowGroupPanel is only stored and no group panel is ever shown, whereas Telerik shows
        /// one above the grid.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowHeaderCellButtons { get => MasterTemplate.ShowHeaderCellButtons; set => MasterTemplate.ShowHeaderCellButtons = value; }
        /// <summary>Le DataGridView qui affiche la grille.</summary>
        internal DataGridView GridViewElement => _dgv;

        /// <summary>
        /// Setting null is ignored and the current row stays, whereas Telerik clears the current
        /// row.
        /// </summary>
        public GridViewRowInfo CurrentRow { get => _dgv.CurrentRow?.Tag as GridViewRowInfo; set { if (value != null) LigneCourante(value); } }
        public GridViewSelectedRowsCollection SelectedRows =>
            new GridViewSelectedRowsCollection(_dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => (GridViewRowInfo)r.Tag).ToList());

        public void BeginInit() => MasterTemplate.BeginInit();
        public void EndInit() => MasterTemplate.EndInit();
        public void ClearSelection() => _dgv.ClearSelection();
        public void BestFitColumns() { if (MasterTemplate.AutoSizeColumnsMode != GridViewAutoSizeColumnsMode.Fill) _dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); if (AutoSizeRows) _dgv.AutoResizeRows(); }

        #region Affichage
        private IEnumerable<DataGridViewColumn> ColonnesVue => _dgv.Columns.Cast<DataGridViewColumn>();
        private GridViewDataColumn Colonne(int index) => index >= 0 && index < _dgv.Columns.Count ? (GridViewDataColumn)_dgv.Columns[index].Tag : null;
        private GridViewCellEventArgs ArgsCellule(int ligne, int colonne) => new GridViewCellEventArgs((GridViewRowInfo)_dgv.Rows[ligne].Tag, Colonne(colonne));

        /// <summary>Reconstruit colonnes, zones de filtre et lignes.</summary>
        internal void Afficher()
        {
            if (MasterTemplate.EnInitialisation) return;
            _silence++;
            _dgv.Rows.Clear();
            _dgv.Columns.Clear();
            bool remplir = MasterTemplate.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill;
            _dgv.RowHeadersVisible = MasterTemplate.ShowRowHeaderColumn;
            foreach (var c in Columns)
            {
                DataGridViewColumn vue = c is GridViewCheckBoxColumn ? new DataGridViewCheckBoxColumn() : c is GridViewImageColumn ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                vue.Name = c.Name;
                vue.HeaderText = c.HeaderText;
                vue.Visible = c.IsVisible;
                vue.Tag = c;
                vue.MinimumWidth = Math.Max(2, c.MinWidth);
                vue.Width = Math.Max(vue.MinimumWidth, c.Width);
                vue.SortMode = c is GridViewImageColumn || !c.AllowSort ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                if (remplir) { vue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; vue.FillWeight = Math.Max(1, Math.Min(c.Width, 60000)); }
                vue.DefaultCellStyle.WrapMode = c.WrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
                vue.DefaultCellStyle.Alignment = Alignement(c is GridViewImageColumn i ? i.ImageAlignment : c.TextAlignment);
                if (c is GridViewImageColumn) vue.DefaultCellStyle.NullValue = null;
                _dgv.Columns.Add(vue);
            }
            ConstruireFiltres();
            _silence--;
            AfficherLignes();
        }

        private static DataGridViewContentAlignment Alignement(ContentAlignment a) => (DataGridViewContentAlignment)(int)a;

        /// <summary>Remplit le DataGridView avec les lignes retenues (ChildRows), en gardant la sélection.</summary>
        internal void AfficherLignes()
        {
            if (MasterTemplate.EnInitialisation) return;
            if (_dgv.Columns.Count != Columns.Count) { Afficher(); return; }
            var selection = SelectedRows.ToList();
            var courante = CurrentRow;
            _silence++;
            foreach (DataGridViewRow vue in _dgv.Rows) ((GridViewRowInfo)vue.Tag).Vue = null;
            _dgv.Rows.Clear();
            var vues = new List<DataGridViewRow>();
            foreach (var l in ChildRows)
            {
                var vue = new DataGridViewRow { Tag = l, Visible = l.IsVisible };
                vue.CreateCells(_dgv, ValeursVue(l));
                vues.Add(vue);
            }
            _dgv.Rows.AddRange(vues.ToArray());
            foreach (DataGridViewRow vue in _dgv.Rows) ((GridViewRowInfo)vue.Tag).Vue = vue;
            if (_tri != null && _dgv.Columns[_tri.Item1] != null) _dgv.Sort(_dgv.Columns[_tri.Item1], _tri.Item2);
            var reprise = courante != null && courante.Vue != null ? courante : ChildRows.FirstOrDefault(l => l.IsVisible);
            if (reprise != null) LigneCourante(reprise);
            foreach (var l in selection) if (l.Vue != null && MultiSelect) l.Vue.Selected = true;
            _silence--;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private object[] ValeursVue(GridViewRowInfo l) => Columns.Select(c => c is GridViewCheckBoxColumn ? (object)(l.LireValeur(c) as bool? ?? false) : c.ValeurAffichee(l.LireValeur(c))).ToArray();

        /// <summary>Appelé par le modèle après une nouvelle liaison.</summary>
        internal void Lie()
        {
            if (MasterTemplate.EnInitialisation) return;
            if (_dgv.Columns.Count != Columns.Count) Afficher(); else AfficherLignes();
            DataBindingComplete?.Invoke(this, new GridViewBindingCompleteEventArgs(ListChangedType.Reset));
        }

        internal void FiltreModifie()
        {
            AfficherLignes();
            if (!_depuisEditeur) SynchroniserFiltres();
            // The action is always Reset, whereas Telerik reports the actual change (add, remove
            // or item changed) to the filter collection.
            FilterChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(MasterTemplate, NotifyCollectionChangedAction.Reset));
        }

        internal void LigneVisibilite(GridViewRowInfo l)
        {
            if (l.Vue == null) return;
            if (!l.IsVisible && _dgv.CurrentRow == l.Vue) _dgv.CurrentCell = null;
            l.Vue.Visible = l.IsVisible;
        }

        internal void LigneSelection(GridViewRowInfo l, bool selection)
        {
            if (l.Vue == null) return;
            if (selection && !MultiSelect) _dgv.ClearSelection();
            l.Vue.Selected = selection;
        }

        internal void LigneCourante(GridViewRowInfo l)
        {
            if (l.Vue == null || !l.Vue.Visible) return;
            var cellule = l.Vue.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cellule != null) _dgv.CurrentCell = cellule;
            l.Vue.Selected = true;
        }

        internal void LigneMontrer(GridViewRowInfo l)
        {
            if (l.Vue != null && l.Vue.Visible && _dgv.DisplayedRowCount(false) > 0 && !l.Vue.Displayed)
                _dgv.FirstDisplayedScrollingRowIndex = l.Vue.Index;
        }

        internal void LigneValeurs(GridViewRowInfo l)
        {
            if (l.Vue == null) return;
            object[] valeurs = ValeursVue(l);
            for (int i = 0; i < valeurs.Length && i < l.Vue.Cells.Count; i++) l.Vue.Cells[i].Value = valeurs[i];
        }

        private void FormaterCellule(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(_dgv.Rows[e.RowIndex].Tag is GridViewRowInfo ligne)) return;
            var colonne = Colonne(e.ColumnIndex);
            if (colonne is GridViewDecimalColumn || colonne is GridViewTextBoxColumn || colonne is GridViewDateTimeColumn)
                if (!string.IsNullOrEmpty(colonne.FormatString) && e.Value != null) { e.Value = string.Format(colonne.FormatString, e.Value); e.FormattingApplied = true; }
            if (CellFormatting == null) return;
            GridCellElement cellule = colonne is GridViewImageColumn ? new GridImageCellElement() : new GridDataCellElement();
            cellule.RowInfo = ligne;
            cellule.ColumnInfo = colonne;
            cellule.Value = ligne.LireValeur(colonne);
            CellFormatting(this, new CellFormattingEventArgs(cellule));
            // Only the image set on an image cell is kept, so colours, fonts or text changed in
            // the handler have no effect, unlike Telerik, which applies them to the cell.
            if (colonne is GridViewImageColumn) e.Value = cellule.Image;
        }

        private void DessinerAucuneDonnee(object sender, PaintEventArgs e)
        {
            if (_dgv.Rows.Cast<DataGridViewRow>().Any(r => r.Visible)) return;
            string texte = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider.GetLocalizedString(RadGridStringId.NoDataText);
            var zone = new Rectangle(0, _dgv.ColumnHeadersHeight, _dgv.Width, Math.Max(0, _dgv.Height - _dgv.ColumnHeadersHeight));
            TextRenderer.DrawText(e.Graphics, texte, Font, zone, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion

        #region Menu contextuel
        private void OuvrirMenu(int ligne, int colonne)
        {
            var textes = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider;
            var menu = new RadDropDownMenu();
            GridCellElement cellule;
            var col = Colonne(colonne);
            if (ligne < 0)
            {
                cellule = new GridHeaderCellElement { RowInfo = new GridViewTableHeaderRowInfo(MasterTemplate), ColumnInfo = col };
                if (col != null && colonne >= 0)
                {
                    var vue = _dgv.Columns[colonne];
                    if (vue.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.SortAscendingMenuItem), () => _dgv.Sort(vue, ListSortDirection.Ascending)));
                        menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.SortDescendingMenuItem), () => _dgv.Sort(vue, ListSortDirection.Descending)));
                        menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.ClearSortingMenuItem), () => { _tri = null; MasterTemplate.Filtrer(); AfficherLignes(); }));
                    }
                    menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.HideMenuItem), () => col.IsVisible = false));
                    menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.BestFitMenuItem), () => vue.Width = vue.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true)));
                }
            }
            else
            {
                var l = (GridViewRowInfo)_dgv.Rows[ligne].Tag;
                cellule = new GridDataCellElement { RowInfo = l, ColumnInfo = col, Value = col == null ? null : l.LireValeur(col) };
                if (col != null)
                {
                    string texte = col.Texte(l.LireValeur(col));
                    menu.Items.Add(Element(textes.GetLocalizedString(RadGridStringId.CopyMenuItem), () => { if (texte != "") Clipboard.SetText(texte); }));
                }
            }
            var args = new ContextMenuOpeningEventArgs(cellule, menu.Items.Count > 0 ? menu : null);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.ContextMenu != null) args.ContextMenu.Show(_dgv, _dgv.PointToClient(Cursor.Position));
        }

        private static RadMenuItem Element(string texte, Action action)
        {
            var element = new RadMenuItem(texte);
            element.Click += (s, e) => action();
            return element;
        }
        #endregion

        #region Ligne de filtres
        private bool FiltresVisibles => MasterTemplate.EnableFiltering && MasterTemplate.ShowFilteringRow;

        private void ConstruireFiltres()
        {
            foreach (var ed in _editeurs) { _filtres.Controls.Remove(ed); ed.Dispose(); }
            _editeurs.Clear();
            _filtres.Visible = FiltresVisibles;
            if (!FiltresVisibles) return;
            foreach (var c in Columns.Where(x => x.AllowFiltering && !(x is GridViewImageColumn)))
            {
                Control ed = c is GridViewCheckBoxColumn ? new CheckBox { ThreeState = true, CheckState = CheckState.Indeterminate, BackColor = SystemColors.Window, CheckAlign = ContentAlignment.MiddleCenter }
                    : (Control)new TextBox { BorderStyle = BorderStyle.FixedSingle };
                ed.Tag = c;
                if (ed is CheckBox cb) cb.CheckStateChanged += (s, e) => FiltreSaisi(c, cb.CheckState == CheckState.Indeterminate ? null : (object)(cb.CheckState == CheckState.Checked));
                else ed.TextChanged += (s, e) => FiltreSaisi(c, ed.Text == "" ? null : ed.Text);
                _editeurs.Add(ed);
                _filtres.Controls.Add(ed);
            }
            SynchroniserFiltres();
            PlacerFiltres();
        }

        /// <summary>Remplace les filtres de la colonne par celui saisi dans sa zone.</summary>
        private void FiltreSaisi(GridViewDataColumn colonne, object valeur)
        {
            if (_silence > 0) return;
            _depuisEditeur = true;
            try
            {
                var anciens = FilterDescriptors.Where(f => MasterTemplate.ColonneFiltre(f.PropertyName) == colonne).ToList();
                if (valeur == null && anciens.Count == 0) return;
                var nouveau = valeur == null ? null : new FilterDescriptor(colonne.Name, valeur is bool ? FilterOperator.IsEqualTo : FilterOperator.Contains, valeur) { IsFilterEditor = true };
                if (anciens.Count == 1 && nouveau != null) { anciens[0].Operator = nouveau.Operator; anciens[0].Value = valeur; return; }
                foreach (var f in anciens) FilterDescriptors.Remove(f);
                if (nouveau != null) FilterDescriptors.Add(nouveau);
            }
            finally { _depuisEditeur = false; }
        }

        /// <summary>Montre dans les zones les filtres posés par le code.</summary>
        private void SynchroniserFiltres()
        {
            _silence++;
            foreach (var ed in _editeurs)
            {
                var f = FilterDescriptors.FirstOrDefault(x => MasterTemplate.ColonneFiltre(x.PropertyName) == ed.Tag);
                if (ed is CheckBox cb) cb.CheckState = f?.Value is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
                else ed.Text = Convert.ToString(f?.Value);
            }
            _silence--;
        }

        private void PlacerFiltres()
        {
            // Abscisse de chaque colonne : en-tête des lignes, puis largeurs des colonnes visibles dans l'ordre affiché.
            int x = (_dgv.RowHeadersVisible ? _dgv.RowHeadersWidth : 0) - _dgv.HorizontalScrollingOffset;
            var positions = new Dictionary<DataGridViewColumn, int>();
            foreach (var vue in ColonnesVue.Where(c => c.Visible).OrderBy(c => c.DisplayIndex)) { positions[vue] = x; x += vue.Width; }
            foreach (var ed in _editeurs)
            {
                var vue = _dgv.Columns[((GridViewDataColumn)ed.Tag).Name];
                ed.Visible = vue != null && positions.ContainsKey(vue) && vue.Width > 4;
                if (ed.Visible) ed.Bounds = new Rectangle(positions[vue] + 1, 1, vue.Width - 2, _filtres.Height - 2);
            }
        }
        #endregion

        #region Disposition (XML)
        public void SaveLayout(string fileName) { using (var w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true })) SaveLayout(w); }
        public void SaveLayout(Stream stream) { using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true })) SaveLayout(w); }

        /// <summary>Ecrit les colonnes dans leur ordre affiché, avec nom, champ, titre, visibilité et largeur.</summary>
        public void SaveLayout(XmlWriter writer)
        {
            // Only the columns are saved, whereas Telerik's layout also keeps sorting, filtering
            // and grouping.
            var colonnes = Columns.Select(c => new { c, vue = _dgv.Columns[c.Name] })
                .OrderBy(x => x.vue?.DisplayIndex ?? int.MaxValue)
                .Select(x => new XElement(x.c.GetType().Name,
                    new XAttribute("Name", x.c.Name), new XAttribute("FieldName", x.c.FieldName), new XAttribute("HeaderText", x.c.HeaderText),
                    new XAttribute("IsVisible", x.c.IsVisible), new XAttribute("Width", x.vue != null && MasterTemplate.AutoSizeColumnsMode != GridViewAutoSizeColumnsMode.Fill ? x.vue.Width : x.c.Width)));
            new XElement("RadGridView", new XElement("MasterTemplate", new XElement("Columns", colonnes))).WriteTo(writer);
        }

        public void LoadLayout(string fileName) => AppliquerDisposition(XDocument.Load(fileName).Root);
        public void LoadLayout(Stream stream)
        {
            if (stream.CanSeek && stream.Position == stream.Length) stream.Position = 0;
            AppliquerDisposition(XDocument.Load(stream).Root);
        }
        public void LoadLayout(XmlReader reader)
        {
            reader.MoveToContent();
            AppliquerDisposition(XElement.Load(reader));
        }

        /// <summary>Les colonnes deviennent celles du XML, dans son ordre ; une colonne inconnue est créée de son type.</summary>
        private void AppliquerDisposition(XElement racine)
        {
            var elements = racine?.Element("MasterTemplate")?.Element("Columns")?.Elements();
            if (elements == null) return;
            var nouvelles = new List<GridViewDataColumn>();
            foreach (var e in elements)
            {
                string nom = (string)e.Attribute("Name") ?? "";
                var col = Columns.FirstOrDefault(c => c.Name == nom && c.GetType().Name == e.Name.LocalName);
                if (col == null)
                {
                    Type type = typeof(RadGridView).Assembly.GetType(typeof(RadGridView).Namespace + "." + e.Name.LocalName);
                    col = (GridViewDataColumn)Activator.CreateInstance(type != null && typeof(GridViewDataColumn).IsAssignableFrom(type) ? type : typeof(GridViewTextBoxColumn));
                    col.Name = nom;
                    col.FieldName = (string)e.Attribute("FieldName") ?? "";
                }
                col.HeaderText = (string)e.Attribute("HeaderText") ?? col.HeaderText;
                col.IsVisible = (bool?)e.Attribute("IsVisible") ?? true;
                col.Width = (int?)e.Attribute("Width") ?? col.Width;
                nouvelles.Add(col);
            }
            MasterTemplate.BeginInit();
            Columns.Clear();
            Columns.AddRange(nouvelles.ToArray());
            MasterTemplate.EndInit();
            MasterTemplate.Lier();
        }
        #endregion
    }
}
