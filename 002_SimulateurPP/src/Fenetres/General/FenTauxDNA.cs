/*
 * Edits a single non-admitted expense rate in a small dialog, in creation, modification,
 * consultation or duplication mode. Loading runs in a fixed order: a new context is opened and the
 * rate is read or created, the fields are set for the mode, and only then are the rate and the
 * active box bound to _Taux, so the bindings target the final entity. Saving validates the
 * bindings, then asks the context to save, and the window closes with DialogResult.OK only on
 * success. The context lives as long as the window and is disposed with it.
 */
using System;
using System.Linq;
using FenneTix.Fenetres;
using SimulateurPP.FluentModel;
namespace SimulateurPP.Fenetres.General
{
    public partial class FenTauxDNA : FenneTix.Fenetre.FenModeleStandard
    {
        #region Déclaration
        /// <summary>
        /// Own context for this window; it tracks the entity being edited until the save.
        /// </summary>
        SimulateurPPContexte _Contexte;
        FenêtreModeOuverture _Mode;
        /// <summary>
        /// Entity that is shown and saved; the constructor's instance is replaced when the data
        /// loads.
        /// </summary>
        DepenseNonAdmiseTaux _Taux;
        /// <summary>
        /// Null in creation; otherwise the key of the rate to read.
        /// </summary>
        int? _ID;
        FormBusinessValidation _formValidation;
        #endregion
        //Nécessaire pour le Designer
        public FenTauxDNA()
        {
            InitializeComponent();
            _ID = null;
            _Mode = FenêtreModeOuverture.CREATION;
            _Taux = new DepenseNonAdmiseTaux();
            _formValidation = new FormBusinessValidation();
        }
        /// <summary>
        /// Opens an existing rate; CREATION is rejected here because it has no ID, so new rates go
        /// through the parameterless constructor.
        /// </summary>
        public FenTauxDNA(int ID, FenêtreModeOuverture Mode) : this()
        {
            _ID = ID;
            _Mode = Mode;
            if (_Mode == FenêtreModeOuverture.CREATION)
                throw new ArgumentException("Mode d'ouverture incorrect");
        }
        #region Chargement Controles/Init/Champs/Données/Bindings
        private void ChargementFenêtre()
        {
            InitialisationControles();
            InitialisationDonnées();
            InitialisationChamps();
            InitialisationBindings();
        }

        private void InitialisationControles()
        {
        }
        private void InitialisationBindings()
        {
            _formValidation.AddDataBindingDecimal(txtTaux, "Text", bsTaux, "DepenseNonAdmiseTaux", "Taux", _Taux);
            _formValidation.AddDataBinding(chkActif, "Checked", bsTaux, "DepenseNonAdmiseTaux", "Actif", _Taux, null, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            bsTaux.DataSource = _Taux;
        }

        private void InitialisationDonnées()
        {
            _Contexte = new SimulateurPPContexte();
            if (_Mode == FenêtreModeOuverture.MODIFICATION || _Mode == FenêtreModeOuverture.CONSULTATION || _Mode == FenêtreModeOuverture.DUPLICATION)
            {
                var q = from c in _Contexte.DepenseNonAdmiseTaux
                        where c.ID.Equals(_ID)
                        select c;
                _Taux = _Contexte.ExecQuerySingleOrDefault(q);

            }

            if (_Mode == FenêtreModeOuverture.CREATION)
            {
                _Taux = new DepenseNonAdmiseTaux();
                _Taux.Actif = true;
                // Adding the entity to the context is what lets the later Sauvegarde persist it as
                // a new row.
                _Contexte.DepenseNonAdmiseTaux.Add(_Taux);
            }

            // Duplication first reads the source rate above, then swaps in a new active entity
            // that carries only its Taux, so the source row is not edited.
            if (_Mode == FenêtreModeOuverture.DUPLICATION)
            {
                DepenseNonAdmiseTaux tauxAncien = _Taux;
                _Taux = new DepenseNonAdmiseTaux();
                _Taux.Taux = tauxAncien.Taux;
                _Taux.Actif = true;
                _Contexte.DepenseNonAdmiseTaux.Add(_Taux);

            }
        }

        private void InitialisationChamps()
        {
            // New and duplicated rates are always active, so the box is locked; the return keeps
            // the consultation rules below from applying.
            if (_Mode == FenêtreModeOuverture.CREATION || _Mode == FenêtreModeOuverture.DUPLICATION)
            {
                chkActif.Enabled = false;
                return;
            }

            // Read-only view: both inputs are disabled and the save button is hidden, while
            // MODIFICATION leaves everything editable.
            if (_Mode == FenêtreModeOuverture.CONSULTATION)
            {
                txtTaux.Enabled = false;
                chkActif.Enabled = false;
                btnEnregistrer.Visible = false;

            }
        }
        #endregion


        #region Boutons Fermer/Enregistrer
        //************************************************************************
        // Boutons Fermer/Enregistrer
        //************************************************************************
        private void btnFermer_Click(object sender, EventArgs e)
        {
            // btnFermer has CausesValidation off in the designer, so closing works even when a
            // field is invalid.
            Close();
        }
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            Enregistrer();
        }
        private void Enregistrer()
        {
            // Errors go to the form's error provider; the context is saved only if validation
            // passes, and a failed save leaves the window open.
            _formValidation.Validation(FenModeleErrorProvider);

            if (_formValidation.ValidationOK(false))
                if (_Contexte.Sauvegarde())
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
        }
        #endregion
        #region Evènements
        private void onLoad(object sender, EventArgs e)
        {
            ChargementFenêtre();
        }
        private void FenTauxDNA_Shown(object sender, EventArgs e)
        {
            txtTaux.Focus();
        }

        /// <summary>
        /// Enter is handled here for the masked box: focus moves to the save button first, so
        /// txtTaux loses focus and WinForms validation runs on it before Enregistrer reads the
        /// data.
        /// </summary>
        private void txtTaux_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                btnEnregistrer.Focus();
                Enregistrer();
            }
        }



        #endregion
    }
}
