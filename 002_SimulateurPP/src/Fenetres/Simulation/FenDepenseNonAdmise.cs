/*
 * Edits one non-admitted expense for a caller that supplies both the data context and the
 * DepenseNonAdmise object. Nothing is read or bound until the Load event runs ChargementFenêtre.
 * That step points the binding source at the expense, locks the fields in Consulter mode, lists
 * the active rates in ascending order, and binds the amount and rate through a
 * FormBusinessValidation object. Enregistrer closes with DialogResult.OK only when that validation
 * passes, while Fermer and Escape close with Cancel. The window calls no save on the context, so
 * the caller decides what to do with the edited object.
 */
using FenneTix.Erreur;
using FenneTix.Fenetres;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using SimulateurPP.FluentModel;
using SimulateurPP.Fenetres.General;

namespace SimulateurPP.Fenetres.Simulation
{
    public class FenDepenseNonAdmise : FenneTix.Fenetre.FenModeleStandard
    {
        // variables
        private SimulateurPP.FluentModel.SimulateurPPContexte _Contexte;
        /// <summary>
        /// Mode d'ouverture de la fenêtre
        /// </summary>
        private FenêtreModeOuverture _Mode;

        /// <summary>
        /// The caller's object, used both as the binding source and as the target of the validation
        /// bindings.
        /// </summary>
        private DepenseNonAdmise _Depense;
        /// <summary>
        /// Collects the bindings added in InitialisationBindings, then validates them and gathers
        /// their messages when Enregistrer is clicked.
        /// </summary>
        private FormBusinessValidation _FormValidation;

        /// <summary>
        /// Constructeur de la classe appelée en ajout depuis un demande
        /// </summary>
        /// <param name="contexte">Contexte de la fenêtre</param>
        /// <param name="depense">Dépense non admise affichée dans la fenêtre</param>
        public FenDepenseNonAdmise(SimulateurPPContexte contexte, DepenseNonAdmise depense)
        {
            InitializeComponent();
            // Mode defaults to Défaut here, and the overloaded constructor runs this body first
            // before replacing it.
            _Mode = FenêtreModeOuverture.Défaut;
            _Depense = depense;
            _FormValidation = new();
            _Contexte = contexte;
        }

        /// <summary>
        /// Surcharge du constructeur pour pouvoir préciser le contexte et le mode d'ouverture de la fenêtre
        /// </summary>
        /// <param name="contexte">Contexte de la fenêtre</param>
        /// <param name="depense">Dépense non admise affichée dans la fenêtre</param>
        /// <param name="Mode">Mode d'ouverture de la fenêtre. Le mode par défaut n'est pas accepté.</param>
        public FenDepenseNonAdmise(SimulateurPPContexte contexte, DepenseNonAdmise depense, FenêtreModeOuverture Mode) : this(contexte, depense)
        {
            _Depense = depense;

            _Mode = Mode;

            // Défaut is only reachable through the first constructor. Passing it explicitly
            // throws, after InitializeComponent has already built the controls.
            if (_Mode == FenêtreModeOuverture.Défaut)
            {
                throw new ArgumentException("Mode d'ouverture incorrect");
            }            
        }

        /// <summary>
        /// Chargement de la fenêtre
        /// </summary>
        private void ChargementFenêtre()
        {
            // The order matters. InitialisationDonnées sets the binding source, and bindings come
            // last, so TauxID is applied after the rate list has been filled and cleared.
            InitialisationControles();
            InitialisationDonnées();
            InitialisationChamps();
            InitialisationBindings();
        }

        #region "Initialisations"
        /// <summary>
        /// Initialisation des contrôles
        /// </summary>
        private void InitialisationControles()
        {            
        }

        /// <summary>
        /// Initialisation des valeurs avec le datasource
        /// </summary>
        private void InitialisationBindings()
        {
            _FormValidation.AddDataBindingDecimal(txtMontant, "Text", bsDepense, nameof(DepenseNonAdmise), nameof(DepenseNonAdmise.Montant), _Depense);
            _FormValidation.AddDataBinding(ddlTaux, "SelectedValue", bsDepense, nameof(DepenseNonAdmise), nameof(DepenseNonAdmise.TauxID), _Depense);
        }

        /// <summary>
        /// Initialisation des données de la fenêtre
        /// </summary>
        private void InitialisationDonnées()
        {
            // The rate list queries the context passed to the constructor, the caller's.
            bsDepense.DataSource = _Depense;            
        }

        /// <summary>
        /// Initialisation de valeurs sur les champs de la fenêtre
        /// </summary>
        private void InitialisationChamps()
        {
            // Read-only view: the save button is hidden and both inputs are disabled, while Fermer
            // and the add-rate button stay usable.
            if (_Mode == FenêtreModeOuverture.Consulter)
            {
                // désactivation des actions
                btnEnregistrer.Visible = false;
                txtMontant.Enabled = false;
                ddlTaux.Enabled = false;
            }            

            // Runs after the mode check, so the list is filled in every mode.
            InitListeTaux();
        }

        /// <summary>
        /// Initialisation de la liste des taux non admis
        /// </summary>
        private void InitListeTaux()
        {
            using (new SimulateurPPContexte())
            {
                // Only rates whose Actif is true are listed, smallest rate first.
                var requête = _Contexte.DepenseNonAdmiseTaux
                                .Where(x => x.Actif.Equals(true))
                                .OrderBy(x => x.Taux);

                _Contexte.ExecQueryList(requête);

                // The list displays Taux and uses ID as its value, as set in InitializeComponent,
                // which is what the SelectedValue binding to TauxID matches on. Clearing the item
                // leaves no rate shown as selected until that binding is applied.
                ddlTaux.DataSource = _Contexte.ExecQueryList(requête);
                ddlTaux.SelectedItem = null;
            }
        }

        #endregion

        #region "Gestion des évnènements Click"
        /// <summary>
        /// Clic bouton Fermer
        /// Fermeture de la fenêtre
        /// </summary>
        private void btnFermer_Click(object sender, EventArgs e)
        {
            // btnFermer already carries DialogResult.Cancel, so ShowDialog returns Cancel to the
            // caller.
            this.Close();
        }

        /// <summary>
        /// Clic bouton Enregistrer
        /// Si les champs sont tous correctement remplis, on valide la saisie et on ferme la fenêtre
        /// Sinon, affichage de toutes les erreurs dans une fenêtre Message Box
        /// </summary>
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Errors are set on the inherited FenModeleErrorProvider before the overall result is
            // checked.
            _FormValidation.Validation(FenModeleErrorProvider);
            if (_FormValidation.ValidationOK())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // When MessageSansControle is set, all ValidationMessages are shown together in an
                // ApplicationMessageBox. Otherwise nothing more is shown here and the window stays
                // open.
                if (_FormValidation.MessageSansControle)
                {
                    (new ApplicationMessageBox(_FormValidation.ValidationMessages.ApplicationMessageConvert())).ShowDialog();
                }
            }

        }

        /// <summary>
        /// Quand la fenêtre est chargée, on initialise les valeurs du champs
        /// </summary>
        private void onLoad(object sender, EventArgs e)
        {
            // Data is read on Load rather than in the constructor, so it reflects the expense as
            // it is when the window is first shown.
            ChargementFenêtre();
        }

        private void btnTauxAjouter_Click(object sender, EventArgs e)
        {
            using FenTauxDNA lSaisie = new FenTauxDNA();
            // A newly added rate appears only after the list is re-queried, which happens only
            // when the add dialog returns OK. The using disposes the dialog either way.
            if (lSaisie.ShowDialog() == DialogResult.OK)
            {
                InitListeTaux();
            } 
        }

        #endregion

        #region "Code généré par le concepteur"

        private IContainer components;
        private RadDropDownList ddlTaux;
        private RadLabel lblCategorie;
        private RadLabel radLabel15;
        private RadMaskedEditBox txtMontant;
        private RadLabel radLabel1;
        private RadButton btnEnregistrer;
        private RadButton btnFermer;
        private RadLabel radLabel2;
        private BindingSource bsDepense;
        private RadButton btnTauxAjouter;

        /// <summary>
        /// Nettoyage des ressources utilisées
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns bsDepense, so the binding source is released here too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fermer has CausesValidation false and is the CancelButton, and Enregistrer is the
        /// AcceptButton, so Enter saves and Escape closes. The amount box uses an en-US numeric F2
        /// mask, so it takes a dot as decimal separator and two decimals, starting at 0.00.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ddlTaux = new RadDropDownList();
            this.lblCategorie = new RadLabel();
            this.radLabel15 = new RadLabel();
            this.txtMontant = new RadMaskedEditBox();
            this.radLabel1 = new RadLabel();
            this.btnEnregistrer = new RadButton();
            this.btnFermer = new RadButton();
            this.radLabel2 = new RadLabel();
            this.bsDepense = new BindingSource(this.components);
            this.btnTauxAjouter = new RadButton();
            ((ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.ddlTaux)).BeginInit();
            ((ISupportInitialize)(this.lblCategorie)).BeginInit();
            ((ISupportInitialize)(this.radLabel15)).BeginInit();
            ((ISupportInitialize)(this.txtMontant)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.btnEnregistrer)).BeginInit();
            ((ISupportInitialize)(this.btnFermer)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.bsDepense)).BeginInit();
            ((ISupportInitialize)(this.btnTauxAjouter)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlTaux
            // 
            this.ddlTaux.DisplayMember = "Taux";
            this.ddlTaux.DropDownStyle = RadDropDownStyle.DropDownList;
            this.ddlTaux.Location = new Point(78, 10);
            this.ddlTaux.Name = "ddlTaux";
            this.ddlTaux.Size = new Size(106, 20);
            this.ddlTaux.TabIndex = 29;
            this.ddlTaux.ValueMember = "ID";
            // 
            // lblCategorie
            // 
            this.lblCategorie.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.lblCategorie.Location = new Point(12, 12);
            this.lblCategorie.Name = "lblCategorie";
            this.lblCategorie.Size = new Size(32, 18);
            this.lblCategorie.TabIndex = 30;
            this.lblCategorie.Text = "Taux";
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new Point(190, 36);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new Size(26, 18);
            this.radLabel15.TabIndex = 75;
            this.radLabel15.Text = "EUR";
            // 
            // txtMontant
            // 
            this.txtMontant.Culture = new CultureInfo("en-US");
            this.txtMontant.Location = new Point(78, 36);
            this.txtMontant.Mask = "F2";
            this.txtMontant.MaskType = MaskType.Numeric;
            this.txtMontant.Name = "txtMontant";
            this.txtMontant.Size = new Size(106, 20);
            this.txtMontant.TabIndex = 74;
            this.txtMontant.TabStop = false;
            this.txtMontant.Text = "0.00";
            this.txtMontant.TextAlign = HorizontalAlignment.Right;
            this.txtMontant.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.radLabel1.Location = new Point(12, 37);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(53, 18);
            this.radLabel1.TabIndex = 31;
            this.radLabel1.Text = "Montant";
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnEnregistrer.Location = new Point(114, 90);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new Size(110, 24);
            this.btnEnregistrer.TabIndex = 76;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new EventHandler(this.btnEnregistrer_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnFermer.CausesValidation = false;
            this.btnFermer.DialogResult = DialogResult.Cancel;
            this.btnFermer.Location = new Point(230, 90);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new Size(110, 24);
            this.btnFermer.TabIndex = 77;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new EventHandler(this.btnFermer_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new Point(190, 12);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(15, 18);
            this.radLabel2.TabIndex = 76;
            this.radLabel2.Text = "%";
            // 
            // bsDepense
            // 
            this.bsDepense.DataSource = typeof(SimulateurPP.FluentModel.DepenseNonAdmise);
            // 
            // btnTauxAjouter
            // 
            this.btnTauxAjouter.Location = new Point(227, 9);
            this.btnTauxAjouter.Name = "btnTauxAjouter";
            this.btnTauxAjouter.Size = new Size(110, 24);
            this.btnTauxAjouter.TabIndex = 78;
            this.btnTauxAjouter.Text = "Ajouter un taux";
            this.btnTauxAjouter.Click += new EventHandler(this.btnTauxAjouter_Click);
            // 
            // FenDepenseNonAdmise
            // 
            this.AcceptButton = this.btnEnregistrer;
            this.AutoScaleBaseSize = new Size(7, 15);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new Size(352, 126);
            this.Controls.Add(this.btnTauxAjouter);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel15);
            this.Controls.Add(this.txtMontant);
            this.Controls.Add(this.ddlTaux);
            this.Controls.Add(this.lblCategorie);
            this.Margin = new Padding(4, 3, 4, 3);
            this.MinimumSize = new Size(360, 160);
            this.Name = "FenDepenseNonAdmise";
            this.Text = "Dépense non admise";
            this.Load += new EventHandler(this.onLoad);
            ((ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((ISupportInitialize)(this.ddlTaux)).EndInit();
            ((ISupportInitialize)(this.lblCategorie)).EndInit();
            ((ISupportInitialize)(this.radLabel15)).EndInit();
            ((ISupportInitialize)(this.txtMontant)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.btnEnregistrer)).EndInit();
            ((ISupportInitialize)(this.btnFermer)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.bsDepense)).EndInit();
            ((ISupportInitialize)(this.btnTauxAjouter)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
