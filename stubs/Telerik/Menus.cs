// Stand-in for Telerik UI for WinForms menus, status strip and command bar (RadMenu, RadStatusStrip, RadCommandBar with shortcuts), built on System.Windows.Forms tool strips.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
    }

    /// <summary>Barre de menus : un MenuStrip qui affiche ses RadMenuItem.</summary>
    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public RadMenu() { Items = new RadItemOwnerCollection(i => base.Items.Add(i.Vue), i => base.Items.Remove(i.Vue)); }
        public new RadItemOwnerCollection Items { get; }
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Menu surgissant : un ContextMenuStrip qui affiche ses éléments.</summary>
    public class RadDropDownMenu
    {
        public RadDropDownMenu() { Items = new RadItemOwnerCollection(i => Vue.Items.Add(i.Vue), i => Vue.Items.Remove(i.Vue)); }
        public ContextMenuStrip Vue { get; } = new ContextMenuStrip();
        public RadItemOwnerCollection Items { get; }
        public void Show(Control control, Point position) => Vue.Show(control, position);
        public void Show(Point positionEcran) => Vue.Show(positionEcran);
    }

    public class RadContextMenu : Component
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }
        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items => DropDown.Items;
        public void Show(Control control, Point position) => DropDown.Show(control, position);
    }

    /// <summary>Barre d'état : un StatusStrip qui affiche ses éléments.</summary>
    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip() { Items = new RadItemOwnerCollection(i => base.Items.Add(i.Vue), i => base.Items.Remove(i.Vue)); }
        public new RadItemOwnerCollection Items { get; }
        public string ThemeName { get; set; }
        public void SetSpring(RadItem item, bool spring) { if (item.Vue is ToolStripStatusLabel l) l.Spring = spring; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabelElement : RadItem
    {
        protected override ToolStripItem CreerVue() => new ToolStripStatusLabel();
    }

    /// <summary>Raccourci clavier : modificateurs + touche.</summary>
    public class RadShortcut
    {
        public RadShortcut(Keys modifiers, params Keys[] keyMappings) { Modifiers = modifiers; KeyMappings = keyMappings; }
        public Keys Modifiers { get; }
        public Keys[] KeyMappings { get; }
        public bool IsMatch(Keys keyData) => KeyMappings.Length == 1 && (keyData & Keys.Modifiers) == Modifiers && (keyData & Keys.KeyCode) == KeyMappings[0];
    }

    public class RadCommandBarBaseItem : RadItem
    {
        private bool _visibleInStrip = true;
        public bool VisibleInStrip { get => _visibleInStrip; set { _visibleInStrip = value; Appliquer(); } }
        public bool ShowHorizontalLine { get; set; }
        protected override bool EstAffiche() => _visibleInStrip && base.EstAffiche();
        public bool EstActif => Enabled && EstAffiche();
    }

    public class CommandBarButton : RadCommandBarBaseItem
    {
        public List<RadShortcut> Shortcuts { get; } = new List<RadShortcut>();
        protected override ToolStripItem CreerVue() => new ToolStripButton { ImageScaling = ToolStripItemImageScaling.None };
    }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {
        protected override ToolStripItem CreerVue() => new ToolStripSeparator();
    }

    public class RadCommandBarGrip : RadElement { }
    public class RadCommandBarOverflowButton : RadElement { }

    /// <summary>Bande de boutons : un ToolStrip ; enfants 0 = poignée, 2 = bouton de débordement.</summary>
    public class CommandBarStripElement : RadElement
    {
        public CommandBarStripElement()
        {
            Vue = new ToolStrip { Dock = DockStyle.Top, CanOverflow = true, ImageScalingSize = new Size(32, 32) };
            Items = new RadCollection<RadCommandBarBaseItem>(i => Vue.Items.Add(i.Vue), i => Vue.Items.Remove(i.Vue));
            Grip.VisibilityChanged += (s, e) => Vue.GripStyle = Grip.Visibility == ElementVisibility.Visible ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            OverflowButton.VisibilityChanged += (s, e) => Vue.CanOverflow = OverflowButton.Visibility == ElementVisibility.Visible;
            Children.AddRange(new RadElement[] { Grip, new RadElement(), OverflowButton });
        }
        public ToolStrip Vue { get; }
        /// <summary>Hauteur fixée d'après le plus haut élément (Mono ne grandit pas la bande seule).</summary>
        internal int Ajuster()
        {
            int h = Items.Select(i => i.Vue.AutoSize ? i.Vue.GetPreferredSize(Size.Empty).Height : i.Vue.Height).DefaultIfEmpty(0).Max();
            Vue.AutoSize = false;
            Vue.Height = Math.Max(25, h + Vue.Padding.Vertical + 4);
            return Vue.Height;
        }
        public string DisplayName { get; set; }
        public bool EnableDragging { get; set; }
        public RadCommandBarGrip Grip { get; } = new RadCommandBarGrip();
        public RadCommandBarOverflowButton OverflowButton { get; } = new RadCommandBarOverflowButton();
        public RadCollection<RadCommandBarBaseItem> Items { get; }
    }

    public class CommandBarRowElement : RadElement
    {
        internal RadCommandBar Barre;
        public CommandBarRowElement() { Strips = new RadCollection<CommandBarStripElement>(s => Barre?.Afficher(), s => Barre?.Afficher()); }
        public RadCollection<CommandBarStripElement> Strips { get; }
    }

    /// <summary>
    /// Barre de commandes : ses rangées de bandes sont des ToolStrip empilés. Les raccourcis des
    /// boutons sont lus avant tout contrôle (filtre de messages) pour la fenêtre qui la contient, quel
    /// que soit le contrôle qui a le focus, même aucun (Mono le perd parfois après un dialogue modal :
    /// la fenêtre active reçoit alors la touche).
    /// </summary>
    public class RadCommandBar : Panel, ISupportInitialize, IMessageFilter
    {
        public RadCommandBar() { Rows = new RadCollection<CommandBarRowElement>(r => { r.Barre = this; Afficher(); }, r => { r.Barre = null; Afficher(); }); }
        public RadCollection<CommandBarRowElement> Rows { get; }
        public string ThemeName { get; set; }

        internal void Afficher()
        {
            SuspendLayout();
            Controls.Clear();
            var bandes = Rows.SelectMany(r => r.Strips).ToList();
            // Les contrôles ancrés en haut se placent dans l'ordre inverse de leur ajout.
            for (int i = bandes.Count - 1; i >= 0; i--) Controls.Add(bandes[i].Vue);
            ResumeLayout();
            Height = Math.Max(bandes.Sum(b => b.Ajuster()), Rows.Count > 0 ? Rows[0].MinSize.Height : 0);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Afficher();
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            if (m.Msg != WM_KEYDOWN || !Visible || FindForm() != (FromChildHandle(m.HWnd)?.FindForm() ?? Form.ActiveForm)) return false;
            Keys touches = ((Keys)(int)m.WParam & Keys.KeyCode) | ModifierKeys;
            var bouton = Rows.SelectMany(r => r.Strips).SelectMany(s => s.Items).OfType<CommandBarButton>()
                .FirstOrDefault(b => b.EstActif && b.Shortcuts.Any(r => r.IsMatch(touches)));
            if (bouton == null) return false;
            // Hors de la boucle de messages gardée : l'erreur passe au gestionnaire de l'application.
            try { bouton.PerformClick(); } catch (Exception ex) { Application.OnThreadException(ex); }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
