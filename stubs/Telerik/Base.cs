// Stand-in for Telerik UI for WinForms (elements, items, themes and small types), built on System.Windows.Forms.
using System.ComponentModel;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum DisplayStyle { None, Text, Image, ImageAndText }
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>Thème global de l'application (les contrôles gardent l'apparence WinForms).</summary>
    public static class ThemeResolutionService
    {
        /// <summary>
        /// The theme name is only stored and no control changes its look, whereas Telerik applies
        /// the named theme to every control in the application.
        /// </summary>
        public static string ApplicationThemeName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RadPropertyDefaultValueAttribute : Attribute
    {
        public RadPropertyDefaultValueAttribute(string propertyName, Type ownerType) { PropertyName = propertyName; OwnerType = ownerType; }
        public string PropertyName { get; }
        public Type OwnerType { get; }
    }

    /// <summary>Elément visuel : porte le nom, la visibilité et ses enfants.</summary>
    public class RadElement
    {
        private ElementVisibility _visibility;
        public string Name { get; set; }
        /// <summary>
        /// AutoSizeMode and MinSize are only stored and never reach the view, whereas Telerik uses
        /// them to size the element.
        /// </summary>
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public Size MinSize { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public List<RadElement> Children { get; } = new List<RadElement>();
        public RadElement GetChildAt(int index) => Children[index];
        public event EventHandler VisibilityChanged;
        public ElementVisibility Visibility
        {
            get => _visibility;
            set { if (_visibility == value) return; _visibility = value; OnVisibilityChanged(); VisibilityChanged?.Invoke(this, EventArgs.Empty); }
        }
        protected virtual void OnVisibilityChanged() { }
    }

    /// <summary>
    /// Elément cliquable : ses valeurs sont reportées sur l'élément WinForms qui l'affiche (Vue),
    /// qu'un menu, une barre d'état ou une barre de commandes crée.
    /// </summary>
    public class RadItem : RadElement, IBindableComponent
    {
        private string _text = "";
        private Image _image;
        private string _toolTipText;
        private bool _enabled = true;
        private ToolStripItem _vue;
        private ControlBindingsCollection _bindings;
        private BindingContext _bindingContext;

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event EventHandler Disposed;

        public string DisplayName { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool VisibleInOverflowMenu { get; set; } = true;
        /// <summary>
        /// TextWrap is only stored and never reaches the view, so text does not wrap here as it
        /// does in Telerik.
        /// </summary>
        public bool TextWrap { get; set; }
        private bool _drawText = true, _drawImage = true;
        private TextImageRelation _relation = TextImageRelation.ImageBeforeText;
        public bool DrawText { get => _drawText; set { _drawText = value; Appliquer(); } }
        public bool DrawImage { get => _drawImage; set { _drawImage = value; Appliquer(); } }
        public TextImageRelation TextImageRelation { get => _relation; set { _relation = value; Appliquer(); } }
        public ISite Site { get; set; }

        public string Text { get => _text; set { _text = value ?? ""; Appliquer(); TextChanged?.Invoke(this, EventArgs.Empty); } }
        public Image Image { get => _image; set { _image = value; Appliquer(); } }
        public string ToolTipText { get => _toolTipText; set { _toolTipText = value; Appliquer(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Appliquer(); } }
        public bool Visible { get => Visibility == ElementVisibility.Visible; set => Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed; }

        /// <summary>Elément WinForms qui affiche cet élément (créé à la première demande).</summary>
        public ToolStripItem Vue
        {
            get
            {
                if (_vue == null)
                {
                    _vue = CreerVue();
                    _vue.Click += (s, e) => { if (!(this is RadMenuItemBase m) || m.Items.Count == 0) OnClick(e); };
                    Appliquer();
                }
                return _vue;
            }
        }

        protected virtual ToolStripItem CreerVue() => new ToolStripLabel();
        protected ToolStripItem VueCreee => _vue;

        protected virtual void Appliquer()
        {
            if (_vue == null) return;
            _vue.Name = Name;
            _vue.Text = _text;
            _vue.Image = DrawImage ? _image : null;
            _vue.ToolTipText = _toolTipText;
            _vue.Enabled = _enabled;
            _vue.Visible = EstAffiche();
            _vue.TextImageRelation = _relation;
            _vue.DisplayStyle = _image == null || !DrawImage ? ToolStripItemDisplayStyle.Text : (DrawText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image);
            // Image au-dessus du texte : la taille est posée ici (Mono ne la calcule pas).
            _vue.AutoSize = !(_relation == TextImageRelation.ImageAboveText && _vue.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText);
            if (!_vue.AutoSize)
            {
                Size texte = TextRenderer.MeasureText(_text, _vue.Font);
                _vue.Size = new Size(Math.Max(texte.Width, _image.Width) + 10, _image.Height + texte.Height + 8);
            }
        }

        protected virtual bool EstAffiche() => Visibility == ElementVisibility.Visible;
        protected override void OnVisibilityChanged() => Appliquer();

        public virtual void PerformClick() { if (_enabled) OnClick(EventArgs.Empty); }
        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        public ControlBindingsCollection DataBindings => _bindings ?? (_bindings = new ControlBindingsCollection(this));
        public BindingContext BindingContext
        {
            get => _bindingContext ?? (_bindingContext = new BindingContext());
            set => _bindingContext = value;
        }
        public void Dispose() { _vue?.Dispose(); Disposed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Base des éléments de menu (sous-éléments).</summary>
    public abstract class RadMenuItemBase : RadItem
    {
        protected RadMenuItemBase() { Items = new RadItemOwnerCollection(i => (VueCreee as ToolStripMenuItem)?.DropDownItems.Add(i.Vue), i => (VueCreee as ToolStripMenuItem)?.DropDownItems.Remove(i.Vue)); }
        public RadItemOwnerCollection Items { get; }
        protected override ToolStripItem CreerVue()
        {
            var vue = new ToolStripMenuItem();
            foreach (var i in Items) vue.DropDownItems.Add(i.Vue);
            return vue;
        }
    }

    /// <summary>Collection d'éléments qui prévient son propriétaire à chaque ajout/retrait.</summary>
    public class RadItemOwnerCollection : RadCollection<RadItem>
    {
        public RadItemOwnerCollection(Action<RadItem> ajout, Action<RadItem> retrait) : base(ajout, retrait) { }
    }

    public class RadCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        private readonly Action<T> _ajout, _retrait;
        public RadCollection(Action<T> ajout = null, Action<T> retrait = null) { _ajout = ajout; _retrait = retrait; }
        public void AddRange(params T[] elements) { foreach (var e in elements) Add(e); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _ajout?.Invoke(item); }
        protected override void RemoveItem(int index) { var e = this[index]; base.RemoveItem(index); _retrait?.Invoke(e); }
        protected override void ClearItems() { var l = this.ToList(); base.ClearItems(); if (_retrait != null) l.ForEach(_retrait); }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Convertisseur d'image pour le concepteur.</summary>
    public class ImageTypeConverter : ImageConverter { }
}

namespace Telerik.WinControls.Design { internal static class EspaceDeNoms { } }
namespace Telerik.WinControls.Layouts { internal static class EspaceDeNoms { } }
namespace Telerik.WinControls.UI.Docking { internal static class EspaceDeNoms { } }
namespace Telerik.WinControls.UI.MaskedEdit { internal static class EspaceDeNoms { } }
namespace Telerik.WinControls.UI.Export { internal static class EspaceDeNoms { } }

namespace Telerik.WinControls.Themes
{
    /// <summary>Composants de thème : aucun effet sous WinForms, posés par le concepteur.</summary>
    public class RadThemeComponentBase : Component { public string ThemeName => GetType().Name.Replace("Theme", ""); }
    public class Office2010SilverTheme : RadThemeComponentBase { }
    public class Office2013LightTheme : RadThemeComponentBase { }
    public class FluentTheme : RadThemeComponentBase { }
}
