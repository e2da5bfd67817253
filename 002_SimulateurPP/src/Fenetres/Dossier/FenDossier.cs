/*
 * Edits one Dossier record in a dialog. On load, the window opens a SimulateurPPContexte and
 * either loads the record by ID or creates a new active one added to that context. It then fills
 * the cotisation type list with active types sorted by Ordre, and binds the name, type and active
 * flag through FormBusinessValidation. Saving first validates into the error provider, and only
 * when validation passes and the context saves does the window close with OK. The context lives as
 * long as the window and is disposed in Dispose.
 */
using FenneTix;
using FenneTix.Fenetres;
using SimulateurPP.FluentModel;
using System;
using System.Linq;
using System.Windows.Forms;
namespace SimulateurPP.Fenetres.Dossier
{
    public partial class FenDossier : FenneTix.Fenetre.FenModeleStandard
    {
        /// <summary>
        /// Created in InitialisationDonnées during Load, so it stays null until then; Dispose copes
        /// with that through the null-conditional call.
        /// </summary>
        private SimulateurPPContexte? _Contexte;
        private FenêtreModeOuverture _Mode;
        private SimulateurPP.FluentModel.Dossier? _Dossier;
        private int? _ID;
        private FormBusinessValidation _FormValidation;

        public FenDossier()
        {
            InitializeComponent();
            _ID = null;
            _Mode = FenêtreModeOuverture.Création;
            // Placeholder only: InitialisationDonnées replaces it, with a fresh record in creation
            // mode or the loaded one otherwise.
            _Dossier = new SimulateurPP.FluentModel.Dossier();
            _FormValidation = new FormBusinessValidation();
        }
        public FenDossier(int ID, FenêtreModeOuverture Mode)
            : this()
        {
            _ID = ID;
            _Mode = Mode;
            // Creation needs no ID, so this constructor refuses that mode; the parameterless
            // constructor covers it.
            if (_Mode == FenêtreModeOuverture.Création)
                throw new ArgumentException("Mode d'ouverture incorrect");
        }

        private void ChargementFenêtre()
        {
            // Order matters: data must load first, because InitialisationChamps queries _Contexte
            // and the bindings capture the current _Dossier.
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
            _FormValidation.AddDataBinding(txtNom, "Text", bsDossier, "Dossier", "Nom", _Dossier);
            _FormValidation.AddDataBinding(ddlCotisationType, "SelectedValue", bsDossier, "Dossier", "CotisationSocialeTypeID", _Dossier);
            // Unlike the other two fields, Actif is pushed to the record only when the checkbox is
            // validated.
            _FormValidation.AddDataBinding(chkActif, "Checked", bsDossier, "Dossier", "Actif", _Dossier, null, DataSourceUpdateMode.OnValidation);
        }
        private void InitialisationDonnées()
        {
            _Contexte = new SimulateurPPContexte();
            if (_Mode == FenêtreModeOuverture.Modification || _Mode == FenêtreModeOuverture.Consultation || _Mode == FenêtreModeOuverture.DocumentationTraçabilité)
            {
                IQueryable<SimulateurPP.FluentModel.Dossier> qDossier = _Contexte.Dossier.Where(x => x.ID.Equals(_ID));
                _Dossier = _Contexte.ExecQuerySingleOrDefault(qDossier);
            }
            if (_Mode == FenêtreModeOuverture.Création)
            {
                _Dossier = new SimulateurPP.FluentModel.Dossier();
                _Dossier.Actif = true;
                // Registers the new record with the same context that btnEnregistrer_Click saves.
                _Contexte.Dossier.Add(_Dossier);
            }

            bsDossier.DataSource = _Dossier;
        }
        private void InitialisationChamps()
        {
            if (_Mode == FenêtreModeOuverture.Consultation)
            {
                btnEnregistrer.Visible = false;
                txtNom.Enabled = false;
                chkActif.Enabled = false;
                ddlCotisationType.Enabled = false;
            }
            IQueryable<CotisationSocialeType> qCotisationTypeList = _Contexte.CotisationSocialeType.Where(x => x.Actif.Equals(true)).OrderBy(x => x.Ordre);
            ddlCotisationType.DataSource = _Contexte.ExecQueryList(qCotisationTypeList);
            // Leaves no type selected once the list is filled; the binding added right after
            // applies the record's CotisationSocialeTypeID.
            ddlCotisationType.SelectedItem = null;
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            _FormValidation.Validation(FenModeleErrorProvider, null, true);
            // Sauvegarde runs only if validation passed; if either step fails, the window stays
            // open for correction.
            if (_FormValidation.ValidationOK(false) && _Contexte.Sauvegarde())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void onLoad(object sender, EventArgs e)
        {
            ChargementFenêtre();
        }
    }
}
