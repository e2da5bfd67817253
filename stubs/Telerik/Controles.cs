// Stand-in for Telerik UI for WinForms form and input controls (RadForm, RadButton, RadMaskedEditBox, RadDropDownList, RadPageView...), built on System.Windows.Forms.
using System.ComponentModel;
using System.Globalization;

namespace Telerik.WinControls.UI
{
    /// <summary>Fenêtre de base : un Form WinForms avec un nom de thème.</summary>
    public class RadForm : Form, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Centrée sur sa parente, la fenêtre reste dans la zone de travail de l'écran, comme sous .NET
        /// (Mono la centre au-delà du bord).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (StartPosition == FormStartPosition.CenterParent)
            {
                Rectangle zone = Screen.FromControl(this).WorkingArea;
                Location = new Point(Math.Max(zone.Left, Math.Min(Left, zone.Right - Width)), Math.Max(zone.Top, Math.Min(Top, zone.Bottom - Height)));
            }
            base.OnShown(e);
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private DisplayStyle _displayStyle = DisplayStyle.ImageAndText;
        private string _texte = "";
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        /// <summary>Image seule : le texte n'est pas dessiné mais reste la valeur de Text.</summary>
        public DisplayStyle DisplayStyle { get => _displayStyle; set { _displayStyle = value; base.Text = value == DisplayStyle.Image ? "" : _texte; } }
        public override string Text { get => _texte; set { _texte = value ?? ""; base.Text = _displayStyle == DisplayStyle.Image ? "" : _texte; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; }
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>De taille fixée, le texte reste sur une ligne (sans retour à la ligne, comme le RadLabel).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (AutoSize) { base.OnPaint(e); return; }
            int a = (int)TextAlign;
            TextFormatFlags f = TextFormatFlags.SingleLine | ((a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (a & 0x444) != 0 ? TextFormatFlags.Right : 0)
                | ((a & 0x70) != 0 ? TextFormatFlags.VerticalCenter : (a & 0x700) != 0 ? TextFormatFlags.Bottom : 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event EventHandler IsCheckedChanged;
        public RadCheckBox() { CheckedChanged += (s, e) => IsCheckedChanged?.Invoke(this, e); }
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        [Bindable(true)]
        public bool IsChecked { get => Checked; set => Checked = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum MaskType { None, Standard, Numeric, DateTime, IP, Email, Regex, TimeSpan, FreeFormDateTime }

    /// <summary>
    /// Zone de saisie masquée. Pour MaskType.Numeric, le masque est un format .NET ("F2", "N4") :
    /// le texte saisi est relu dans la culture du contrôle et réécrit avec ce format en sortie.
    /// </summary>
    public class RadMaskedEditBox : TextBox, ISupportInitialize
    {
        private CultureInfo _culture = CultureInfo.CurrentCulture;
        private string _mask = "";
        private MaskType _maskType;
        public event EventHandler ValueChanged;
        /// <summary>Levé une fois, quand le contrôle est créé.</summary>
        public event EventHandler Initialized;
        public bool Focusable { get => TabStop; set => TabStop = value; }
        protected override void OnCreateControl() { base.OnCreateControl(); Initialized?.Invoke(this, EventArgs.Empty); }

        public RadMaskedEditBox()
        {
            TextChanged += (s, e) => { if (!Focused) Reformater(); ValueChanged?.Invoke(this, EventArgs.Empty); };
            Leave += (s, e) => Reformater();
            KeyPress += FiltrerTouche;
        }

        /// <summary>En mode numérique : chiffres, signe et séparateur décimal de la culture (le point et la virgule le donnent).</summary>
        private void FiltrerTouche(object sender, KeyPressEventArgs e)
        {
            if (_maskType != MaskType.Numeric || e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-') return;
            e.Handled = true;
            string separateur = _culture.NumberFormat.NumberDecimalSeparator;
            if ((e.KeyChar == '.' || e.KeyChar == ',') && !Text.Remove(SelectionStart, SelectionLength).Contains(separateur))
                SelectedText = separateur;
        }
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public MaskFormat TextMaskFormat { get; set; } = MaskFormat.IncludeLiterals;
        public string Mask { get => _mask; set { _mask = value ?? ""; Reformater(); } }
        public MaskType MaskType { get => _maskType; set { _maskType = value; Reformater(); } }
        public CultureInfo Culture { get => _culture; set { _culture = value ?? CultureInfo.CurrentCulture; Reformater(); } }

        /// <summary>Valeur saisie : un decimal en mode numérique (null si vide ou illisible), sinon le texte.</summary>
        [Bindable(true)]
        public object Value
        {
            get
            {
                if (_maskType != MaskType.Numeric) return Text;
                return decimal.TryParse(Text, NumberStyles.Number, _culture, out var d) ? d : (object)null;
            }
            set
            {
                if (_maskType == MaskType.Numeric && value != null && value != DBNull.Value && !(value is string))
                    Text = Convert.ToDecimal(value, _culture).ToString(_mask, _culture);
                else
                    Text = Convert.ToString(value, _culture);
            }
        }

        private void Reformater()
        {
            if (_maskType == MaskType.Numeric && _mask != "" && Value is decimal d)
            {
                string texte = d.ToString(_mask, _culture);
                if (texte != Text) Text = texte;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Liste déroulante liée : DataSource, DisplayMember, ValueMember, SelectedValue (liable).</summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList() { base.DropDownStyle = ComboBoxStyle.DropDown; }
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Une liste sans choix ne valide rien : la liaison de Mono pousserait ce vide (null) dans
        /// la valeur liée même non modifiée, et un int refusé garderait le focus dans la liste.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (SelectedIndex >= 0) base.OnValidating(e);
        }
    }

    public enum HeaderNavigationMode { None, Zoom, PopUpView }

    /// <summary>Calendrier : un MonthCalendar en sélection d'un seul jour.</summary>
    public class RadCalendar : MonthCalendar, ISupportInitialize
    {
        public event EventHandler SelectionChanged;
        public RadCalendar()
        {
            MaxSelectionCount = 1;
            // Un jour choisi par l'utilisateur (DateChanged viendrait aussi du changement de mois).
            DateSelected += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            // Mono dessine jours et noms de jours avec LineLimit dans des cases de la hauteur de la police,
            // plus basses que sa ligne de texte : rien ne s'affichait.
            if (typeof(MonthCalendar).GetField("centered_format", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) is StringFormat format)
                format.FormatFlags &= ~StringFormatFlags.LineLimit;
        }
        public string ThemeName { get; set; }
        public bool AllowFishEye { get; set; }
        public bool ShowRowHeaders { get => ShowWeekNumbers; set => ShowWeekNumbers = value; }
        public bool ShowViewSelector { get; set; }
        public HeaderNavigationMode HeaderNavigationMode { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public DateTime SelectedDate { get => SelectionStart.Date; set => SetDate(value); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum AlertScreenPosition { Manual, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, Center }

    /// <summary>Alerte de bureau (composant posé par le concepteur ; seule sa position est réglée).</summary>
    public class RadDesktopAlert : Component
    {
        public RadDesktopAlert(IContainer container) { container?.Add(this); }
        public AlertScreenPosition ScreenPosition { get; set; } = AlertScreenPosition.BottomRight;
    }

    [Flags] public enum StripViewButtons { None = 0, Scroll = 1, Close = 2, ItemList = 4, LeftScroll = 8, RightScroll = 16, All = 31, Auto = 32 }
    public enum StripViewItemFitMode { None, Fill, Shrink, FillHeight, ShrinkAndFill }
    public enum StripViewAlignment { Top, Bottom, Left, Right }

    /// <summary>Bande d'onglets d'un RadPageView.</summary>
    public class RadPageViewStripElement : RadElement
    {
        public StripViewButtons StripButtons { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public StripViewAlignment StripAlignment { get; set; }
    }

    /// <summary>Onglets : un TabControl dont les pages sont des RadPageViewPage.</summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement _bande = new RadPageViewStripElement();
        public string ThemeName { get; set; }
        public RadElement RootElement { get; } = new RadElement();
        public RadElement GetChildAt(int index) => _bande;
        public RadPageViewPage SelectedPage { get => SelectedTab as RadPageViewPage; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }

    /// <summary>Elément visuel léger (cellule de grille) : son image est dessinée dans la cellule.</summary>
    public class LightVisualElement : RadItem { }
}
