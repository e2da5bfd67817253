/*
 * Wraps a Telerik command bar with a fixed row of list actions: reload, consult, add, modify,
 * duplicate, delete, two configurable processing buttons, Excel export and print. Each inner
 * button's Click is re-raised through a matching public event with this control as sender, so a
 * host form subscribes only to the actions it handles. Pass-through properties let each host
 * choose which buttons and separators appear, and set the caption and icon of the two processing
 * buttons. The constructor must call InitializeComponent first, because that call creates the
 * buttons the later settings touch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Design;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Solrerel.Fenetres
{
    public partial class ucCommandBarListeActions : UserControl
    {
        /// <summary>
        /// Raised when the add button is clicked; a click with no subscriber does nothing.
        /// </summary>
        public event EventHandler ClickBoutonAjouter;
        public event EventHandler ClickBoutonModifier;
        public event EventHandler ClickBoutonDupliquer;
        public event EventHandler ClickBoutonSupprimer;
        public event EventHandler ClickBoutonRecharger;
        public event EventHandler ClickBoutonConsulter;
        public event EventHandler ClickBoutonTraitement1;
        public event EventHandler ClickBoutonTraitement2;
        public event EventHandler ClickBoutonExportXLS;
        public event EventHandler ClickBoutonImprimer;

        /// <summary>
        /// Sets up the fixed defaults that every host starts from; hosts then adjust visibility
        /// through the properties below.
        /// </summary>
        public ucCommandBarListeActions()
        {
            InitializeComponent();
            // The getter reports true only for Visible, so this Hidden value and the designer's
            // Collapsed value both read back as false.
            OverflowButtonVisible = false;
            // Function keys are bound with no modifier (Keys.None), so pressing F5 alone reaches
            // the reload button; the tooltips quote the same keys and must be kept in step.
            cmdRecharger.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F5));
            cmdAjouter.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F2));
            cmdConsulter.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F3));
            cmdModifier.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F4));
            cmdDupliquer.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F6));
            cmdSupprimer.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F8));
            cmdExportXLS.Shortcuts.Add(new RadShortcut(Keys.None, Keys.F12));
            // Print starts hidden; a host that supports printing must set this to true after
            // construction.
            BoutonImprimerVisible = false;
        }

        public bool OverflowButtonVisible
        {
            get { return commandBarStripBoutons.OverflowButton.Visibility == ElementVisibility.Visible; }
            set { commandBarStripBoutons.OverflowButton.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Hidden; }
        }

        /// <summary>
        /// Setting false removes the button from the strip.
        /// </summary>
        public bool BoutonAjouterVisible
        {
            get { return cmdAjouter.VisibleInStrip; }
            set { cmdAjouter.VisibleInStrip = value; }
        }

        public bool BoutonModifierVisible
        {
            get { return cmdModifier.VisibleInStrip; }
            set { cmdModifier.VisibleInStrip = value; }
        }

        public bool BoutonDupliquerVisible
        {
            get { return cmdDupliquer.VisibleInStrip; }
            set { cmdDupliquer.VisibleInStrip = value; }
        }

        public bool BoutonSupprimerVisible
        {
            get { return cmdSupprimer.VisibleInStrip; }
            set { cmdSupprimer.VisibleInStrip = value; }
        }

        public bool BoutonRechargerVisible
        {
            get { return cmdRecharger.VisibleInStrip; }
            set { cmdRecharger.VisibleInStrip = value; }
        }

        public bool BoutonConsulterVisible
        {
            get { return cmdConsulter.VisibleInStrip; }
            set { cmdConsulter.VisibleInStrip = value; }
        }

        /// <summary>
        /// The two processing buttons have no fixed meaning here; hosts give them a purpose by
        /// setting their text and image and subscribing to ClickBoutonTraitement1 or
        /// ClickBoutonTraitement2.
        /// </summary>
        public bool BoutonTraitement1Visible
        {
            get { return cmdTraitement1.VisibleInStrip; }
            set { cmdTraitement1.VisibleInStrip = value; }
        }

        public bool BoutonTraitement2Visible
        {
            get { return cmdTraitement2.VisibleInStrip; }
            set { cmdTraitement2.VisibleInStrip = value; }
        }

        public bool BoutonImprimerVisible
        {
            get { return cmdImprimer.VisibleInStrip; }
            set { cmdImprimer.VisibleInStrip = value; }
        }

        /// <summary>
        /// Replaces the placeholder caption set by the designer; without a value the button shows
        /// that placeholder.
        /// </summary>
        public string BoutonTraitement1Text
        {
            get { return cmdTraitement1.Text; }
            set { cmdTraitement1.Text = value; }
        }

        public string BoutonTraitement2Text
        {
            get { return cmdTraitement2.Text; }
            set { cmdTraitement2.Text = value; }
        }

        /// <summary>
        /// These attributes let the Windows Forms designer list the property under Appearance, edit
        /// it as an image, and take its default from LightVisualElement's Image property.
        /// </summary>
        [Category("Appearance")]
        [RadPropertyDefaultValue("Image", typeof(LightVisualElement))]
        [TypeConverter(typeof(ImageTypeConverter))]
        public Image BoutonTraitement1Image
        {
            get { return cmdTraitement1.Image; }
            set { cmdTraitement1.Image = value; }
        }

        [Category("Appearance")]
        [RadPropertyDefaultValue("Image", typeof(LightVisualElement))]
        [TypeConverter(typeof(ImageTypeConverter))]
        public Image BoutonTraitement2Image
        {
            get { return cmdTraitement2.Image; }
            set { cmdTraitement2.Image = value; }
        }

        /// <summary>
        /// Separator 1 sits between delete and the processing buttons, so hiding both processing
        /// buttons usually calls for hiding it too.
        /// </summary>
        public bool Separateur1Visible
        {
            get { return commandBarSeparator1.VisibleInStrip; }
            set { commandBarSeparator1.VisibleInStrip = value; }
        }

        /// <summary>
        /// Separator 2 sits between the processing buttons and export/print.
        /// </summary>
        public bool Separateur2Visible
        {
            get { return commandBarSeparator2.VisibleInStrip; }
            set { commandBarSeparator2.VisibleInStrip = value; }
        }

        public bool BoutonExportXLSVisible
        {
            get { return cmdExportXLS.VisibleInStrip; }
            set { cmdExportXLS.VisibleInStrip = value; }
        }

        /// <summary>
        /// Forwards the inner button's click with this control as sender instead of the
        /// CommandBarButton, so handlers can identify the bar and not its inner element; the
        /// original EventArgs pass through unchanged.
        /// </summary>
        private void cmdAjouter_Click(object sender, EventArgs e)
        {
            if (ClickBoutonAjouter != null)
                ClickBoutonAjouter(this, e);
        }

        private void cmdModifier_Click(object sender, EventArgs e)
        {
            if (ClickBoutonModifier != null)
                ClickBoutonModifier(this, e);
        }

        private void cmdDupliquer_Click(object sender, EventArgs e)
        {
            if (ClickBoutonDupliquer != null)
                ClickBoutonDupliquer(this, e);
        }

        private void cmdSupprimer_Click(object sender, EventArgs e)
        {
            if (ClickBoutonSupprimer != null)
                ClickBoutonSupprimer(this, e);
        }

        private void cmdRecharger_Click(object sender, EventArgs e)
        {
            if (ClickBoutonRecharger != null)
                ClickBoutonRecharger(this, e);
        }

        private void cmdConsulter_Click(object sender, EventArgs e)
        {
            if (ClickBoutonConsulter != null)
                ClickBoutonConsulter(this, e);
        }

        private void cmdTraitement1_Click(object sender, EventArgs e)
        {
            if (ClickBoutonTraitement1 != null)
                ClickBoutonTraitement1(this, e);
        }

        private void cmdTraitement2_Click(object sender, EventArgs e)
        {
            if (ClickBoutonTraitement2 != null)
                ClickBoutonTraitement2(this, e);
        }

        private void cmdExportXLS_Click(object sender, EventArgs e)
        {
            if (ClickBoutonExportXLS != null)
                ClickBoutonExportXLS(this, e);
        }

        /// <summary>
        /// Forwards print clicks just as the other handlers do; it can fire only once a host has
        /// made the button visible.
        /// </summary>
        private void cmdImprimer_Click(object sender, EventArgs e)
        {
            if (ClickBoutonImprimer != null)
                ClickBoutonImprimer(this, e);
        }
    }
}
