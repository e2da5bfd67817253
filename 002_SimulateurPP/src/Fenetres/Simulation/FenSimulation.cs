using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FenneTix.Erreur;
using FenneTix.Fenetre;
using FenneTix.Fenetres;
using SimulateurPP.Classes.Application;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;

namespace SimulateurPP.Fenetres.Simulation
{
    public partial class FenSimulation : FenModeleStandard
    {
        #region Déclaration
        private SimulateurPPContexte _Contexte;
        private FenêtreModeOuverture _Mode;
        private FluentModel.Simulation _Simulation;
        private int? _ID;
        /// <summary>
        /// Dossier imposé à la création (ouverture depuis les simulations d'un dossier)
        /// </summary>
        private int? _DossierID;
        /// <summary>
        /// Dossier dont le type de cotisation a été repris par défaut à la création
        /// </summary>
        private int _DossierIDTypeRepris;
        private List<FluentModel.Dossier> _ListeDossiers;
        private List<DepenseNonAdmiseTaux> _ListeTaux;
        private FormBusinessValidation _FormValidation;
        #endregion

        //Nécessaire pour le Designer
        public FenSimulation()
        {
            InitializeComponent();
            _ID = null;
            _DossierID = null;
            _Mode = FenêtreModeOuverture.Création;
            _Simulation = new FluentModel.Simulation();
            _FormValidation = new FormBusinessValidation();
        }

        /// <summary>
        /// Création d'une simulation pour un dossier donné, qui ne peut alors plus être changé
        /// </summary>
        public FenSimulation(int dossierID) : this()
        {
            _DossierID = dossierID;
        }

        /// <summary>
        /// Modification ou consultation d'une simulation existante; la création passe par les
        /// autres constructeurs.
        /// </summary>
        public FenSimulation(int ID, FenêtreModeOuverture Mode) : this()
        {
            _ID = ID;
            _Mode = Mode;
            if (_Mode == FenêtreModeOuverture.Création)
                throw new ArgumentException("Mode d'ouverture incorrect");
        }

        #region Chargement Controles/Init/Champs/Données/Bindings
        private void ChargementFenêtre()
        {
            InitialisationControles();
            InitialisationDonnées();
            InitialisationChamps();
            // Les bindings viennent après le chargement des données et des listes déroulantes
            InitialisationBindings();
            Calcul();
        }

        private void InitialisationControles()
        {
        }

        private void InitialisationDonnées()
        {
            _Contexte = new SimulateurPPContexte();
            // Les taux sont chargés avant les dépenses, pour que chaque dépense lue trouve son taux
            ChargementTaux();
            if (_Mode == FenêtreModeOuverture.Modification || _Mode == FenêtreModeOuverture.Consultation)
            {
                _Simulation = _Contexte.ExecQuerySingleOrDefault(_Contexte.Simulation.Where(x => x.ID.Equals(_ID)));
                _Contexte.ExecQueryList(_Contexte.DepenseNonAdmise.Where(x => x.SimulationID.Equals(_ID)));
            }

            _ListeDossiers = _Contexte.ExecQueryList(_Contexte.Dossier.Where(x => x.Actif.Equals(true) || x.ID.Equals(_Simulation.DossierID)).OrderBy(x => x.Nom));

            if (_Mode == FenêtreModeOuverture.Création)
            {
                _Simulation = new FluentModel.Simulation();
                _Simulation.Annee = DateTime.Today.Year;
                _Simulation.PeriodeDuree = 12;
                if (_DossierID.HasValue)
                {
                    _Simulation.DossierID = _DossierID.Value;
                    TypeCotisationDuDossier();
                }
                _Contexte.Simulation.Add(_Simulation);
            }

            bsSimulation.DataSource = _Simulation;
            _Simulation.SimulationChanged += Simulation_SimulationChanged;
            // Le type de cotisation ne lève pas SimulationChanged: son changement recalcule aussi
            _Simulation.PropertyChanged += (sender, e) => { if (e.PropertyName == "CotisationSocialeTypeID") Calcul(); };
        }

        private void InitialisationChamps()
        {
            ddlDossier.DataSource = _ListeDossiers;
            ddlDossier.SelectedItem = null;
            // Le dossier se choisit seulement à la création depuis la liste de toutes les simulations
            ddlDossier.Enabled = _Mode == FenêtreModeOuverture.Création && !_DossierID.HasValue;

            var typesCotisation = _Contexte.CotisationSocialeType.Where(x => x.Actif.Equals(true) || x.ID.Equals(_Simulation.CotisationSocialeTypeID)).OrderBy(x => x.Ordre);
            ddlCotisationType.DataSource = _Contexte.ExecQueryList(typesCotisation);
            ddlCotisationType.SelectedItem = null;

            if (_Mode == FenêtreModeOuverture.Consultation)
            {
                btnEnregistrer.Visible = false;
                btnDepenseAjouter.Enabled = false;
                foreach (Control control in Controls)
                {
                    if (control is RadMaskedEditBox || control is RadDropDownList)
                        control.Enabled = false;
                }
            }

            AffichageDepenses();
        }

        private void InitialisationBindings()
        {
            _FormValidation.AddDataBinding(ddlDossier, "SelectedValue", bsSimulation, "Simulation", "DossierID", _Simulation, null, DataSourceUpdateMode.OnPropertyChanged);
            _FormValidation.AddDataBinding(ddlCotisationType, "SelectedValue", bsSimulation, "Simulation", "CotisationSocialeTypeID", _Simulation, null, DataSourceUpdateMode.OnPropertyChanged);
            _FormValidation.AddDataBindingInteger(txtAnnee, "Text", bsSimulation, "Simulation", "Annee", _Simulation);
            _FormValidation.AddDataBindingInteger(txtPeriodeDuree, "Text", bsSimulation, "Simulation", "PeriodeDuree", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtBenefice, "Text", bsSimulation, "Simulation", "Benefice", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtAmortissements, "Text", bsSimulation, "Simulation", "Amortissements", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtInvestissementDeductions, "Text", bsSimulation, "Simulation", "InvestissementDeductions", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtVariationStock, "Text", bsSimulation, "Simulation", "VariationStock", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtPretHypothecaireInterets, "Text", bsSimulation, "Simulation", "PretHypothecaireInterets", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtImpotAPayer, "Text", bsSimulation, "Simulation", "ImpotAPayer", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtImpotPaye, "Text", bsSimulation, "Simulation", "ImpotPaye", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtCotiSocPayeTR1, "Text", bsSimulation, "Simulation", "CotiSocPayeTR1", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtCotiSocPayeTR2, "Text", bsSimulation, "Simulation", "CotiSocPayeTR2", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtCotiSocPayeTR3, "Text", bsSimulation, "Simulation", "CotiSocPayeTR3", _Simulation);
            _FormValidation.AddDataBindingDecimal(txtCotiSocPayeTR4, "Text", bsSimulation, "Simulation", "CotiSocPayeTR4", _Simulation);
        }

        /// <summary>
        /// Chargement des taux, aussi après l'ajout éventuel d'un taux depuis une dépense
        /// </summary>
        private void ChargementTaux()
        {
            _ListeTaux = _Contexte.ExecQueryList(_Contexte.DepenseNonAdmiseTaux.OrderBy(x => x.Taux));
            (gvDepenses.Columns["ColTaux"] as GridViewComboBoxColumn).DataSource = _ListeTaux;
        }

        /// <summary>
        /// Le type de cotisation de la simulation reprend par défaut celui du dossier
        /// </summary>
        private void TypeCotisationDuDossier()
        {
            var dossier = _ListeDossiers.FirstOrDefault(x => x.ID == _Simulation.DossierID);
            _DossierIDTypeRepris = _Simulation.DossierID;
            if (dossier != null)
            {
                _Simulation.CotisationSocialeTypeID = dossier.CotisationSocialeTypeID;
                ddlCotisationType.SelectedValue = dossier.CotisationSocialeTypeID;
            }
        }
        #endregion

        #region Calcul des cotisations sociales
        /// <summary>
        /// Recalcul à chaque changement d'une donnée de la simulation
        /// </summary>
        private void Simulation_SimulationChanged(object sender, EventArgs e)
        {
            if (_Mode == FenêtreModeOuverture.Création && _Simulation.DossierID != _DossierIDTypeRepris)
                TypeCotisationDuDossier();
            Calcul();
        }

        /// <summary>
        /// Calcul et affichage des valeurs calculées de la simulation
        /// </summary>
        private void Calcul()
        {
            _Simulation.CotiSocPaye = _Simulation.CotiSocPayeTR1 + _Simulation.CotiSocPayeTR2 + _Simulation.CotiSocPayeTR3 + _Simulation.CotiSocPayeTR4;
            int typeCotisation = _Simulation.CotisationSocialeTypeID ?? _ListeDossiers.FirstOrDefault(x => x.ID == _Simulation.DossierID)?.CotisationSocialeTypeID ?? 0;
            _Simulation.CotiSocCalcule = CalculCotiSocCalcule(_Simulation, typeCotisation);

            lblDNAValeur.Text = Montant(CalculDNA(_Simulation));
            lblRevenuAnnuelValeur.Text = Montant(CalculRevenuAnnuel(_Simulation));
            lblCotiSocCalculeValeur.Text = Montant(_Simulation.CotiSocCalcule);
            lblCotiSocPayeValeur.Text = Montant(_Simulation.CotiSocPaye);
            lblCotiSocSoldeValeur.Text = Montant(_Simulation.CotiSocCalcule - _Simulation.CotiSocPaye);
            lblImpotSoldeValeur.Text = Montant(_Simulation.ImpotAPayer - _Simulation.ImpotPaye);
        }

        private static string Montant(decimal montant)
        {
            return montant.ToString("N2", CultureInfo.GetCultureInfo("en-US")) + " EUR";
        }

        // Règle de calcul des cotisations sociales d'une simulation :
        // - DNA = somme des dépenses non admises, Montant × Taux / 100;
        // - revenu de la période R = Bénéfice − Amortissements − Déductions pour investissement
        //   + Variation de stock + DNA, revenu annuel A = R × 12 / durée de la période (mois);
        // - cotisation annuelle C selon le type de cotisation (la simulation, sinon son dossier),
        //   avec les paramètres globaux (P), les pourcentages étant exprimés en %:
        //   titre principal: P.Montant + % × max(0, A − P.LimiteMax);
        //   titre accessoire: P.MontantAvantLimite si A < P.LimiteMin, sinon P.Montant + % × (A − P.LimiteMin);
        //   conjoint aidant: comme le titre principal, avec les paramètres du conjoint;
        //   pensionné: 0 si A < P.LimiteMin, sinon % × max(0, A − P.LimiteMax);
        //   C est plafonnée à CotiSoc.MontantMaxAnnuel quand ce paramètre est supérieur à 0;
        // - cotisation calculée = C × durée de la période / 12, arrondie à 2 décimales.

        /// <summary>
        /// Montant des dépenses non admises (DNA) de la simulation
        /// </summary>
        public static decimal CalculDNA(FluentModel.Simulation simulation)
        {
            return simulation.DepensesNonAdmises.Sum(x => x.Montant * (x.Taux?.Taux ?? 0m) / 100m);
        }

        /// <summary>
        /// Revenu de la période ramené sur 12 mois
        /// </summary>
        public static decimal CalculRevenuAnnuel(FluentModel.Simulation simulation)
        {
            if (simulation.PeriodeDuree <= 0)
                return 0m;
            decimal revenuPeriode = simulation.Benefice - simulation.Amortissements - simulation.InvestissementDeductions + simulation.VariationStock + CalculDNA(simulation);
            return revenuPeriode * 12 / simulation.PeriodeDuree;
        }

        /// <summary>
        /// Cotisations sociales de la période pour le type de cotisation donné
        /// </summary>
        public static decimal CalculCotiSocCalcule(FluentModel.Simulation simulation, int cotisationSocialeTypeID)
        {
            if (simulation.PeriodeDuree <= 0)
                return 0m;
            decimal revenuAnnuel = CalculRevenuAnnuel(simulation);
            decimal cotisation = 0m;
            switch ((EnumCotisationSocialeType)cotisationSocialeTypeID)
            {
                case EnumCotisationSocialeType.IndependantTitrePrincipal:
                    cotisation = Parametre(ApplicationParametreNom.CotiSocPrincipalMontant)
                        + Parametre(ApplicationParametreNom.CotiSocPrincipalPourcentageApresLimiteMax) / 100m * Math.Max(0m, revenuAnnuel - Parametre(ApplicationParametreNom.CotiSocPrincipalLimiteMax));
                    break;
                case EnumCotisationSocialeType.IndependantTitreAccessoire:
                    decimal limiteMinAccessoire = Parametre(ApplicationParametreNom.CotiSocAccessoireLimiteMin);
                    cotisation = revenuAnnuel < limiteMinAccessoire
                        ? Parametre(ApplicationParametreNom.CotiSocAccessoireMontantAvantLimite)
                        : Parametre(ApplicationParametreNom.CotiSocAccessoireMontant) + Parametre(ApplicationParametreNom.CotiSocAccessoirePourcentageApresLimiteMax) / 100m * (revenuAnnuel - limiteMinAccessoire);
                    break;
                case EnumCotisationSocialeType.ConjointAidant:
                    cotisation = Parametre(ApplicationParametreNom.CotiSocConjointMontant)
                        + Parametre(ApplicationParametreNom.CotiSocConjointPourcentageApresLimiteMax) / 100m * Math.Max(0m, revenuAnnuel - Parametre(ApplicationParametreNom.CotiSocConjointLimiteMax));
                    break;
                case EnumCotisationSocialeType.PensionneActiviteAutorisee:
                    cotisation = revenuAnnuel < Parametre(ApplicationParametreNom.CotiSocPensionneLimiteMin)
                        ? 0m
                        : Parametre(ApplicationParametreNom.CotiSocPensionnePourcentageApresLimiteMax) / 100m * Math.Max(0m, revenuAnnuel - Parametre(ApplicationParametreNom.CotiSocPensionneLimiteMax));
                    break;
            }

            decimal montantMaxAnnuel = Parametre(ApplicationParametreNom.CotiSocMontantMaxAnnuel);
            if (montantMaxAnnuel > 0m)
                cotisation = Math.Min(cotisation, montantMaxAnnuel);

            return Math.Round(cotisation * simulation.PeriodeDuree / 12, 2, MidpointRounding.AwayFromZero);
        }

        private static decimal Parametre(string parametreNom)
        {
            return SessionSimulateurPP.ChargementParametreApplicationToDecimal(parametreNom);
        }
        #endregion

        #region Dépenses non admises
        private void AffichageDepenses()
        {
            gvDepenses.DataSource = null;
            gvDepenses.DataSource = _Simulation.DepensesNonAdmises.ToList();
            btnDepenseModifier.Enabled = gvDepenses.SelectedRows.Count == 1;
        }

        /// <summary>
        /// Après la saisie d'une dépense: taux rechargés (un taux a pu être ajouté), taux de la
        /// dépense rattaché, grille et calcul mis à jour
        /// </summary>
        private void MiseAJourDepense(DepenseNonAdmise depense)
        {
            ChargementTaux();
            depense.Taux = _ListeTaux.FirstOrDefault(x => x.ID == depense.TauxID);
            AffichageDepenses();
            Calcul();
        }

        private void btnDepenseAjouter_Click(object sender, EventArgs e)
        {
            var depense = new DepenseNonAdmise();
            using var saisie = new FenDepenseNonAdmise(_Contexte, depense);
            if (saisie.ShowDialog() == DialogResult.OK)
            {
                depense.Simulation = _Simulation;
                _Simulation.DepensesNonAdmises.Add(depense);
                _Contexte.DepenseNonAdmise.Add(depense);
                MiseAJourDepense(depense);
            }
        }

        private void btnDepenseModifier_Click(object sender, EventArgs e)
        {
            ModificationDepense();
        }

        private void gvDepenses_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            ModificationDepense();
        }

        private void gvDepenses_SelectionChanged(object sender, EventArgs e)
        {
            btnDepenseModifier.Enabled = gvDepenses.SelectedRows.Count == 1;
        }

        private void ModificationDepense()
        {
            if (gvDepenses.SelectedRows.Count != 1)
                return;
            var depense = gvDepenses.SelectedRows[0].DataBoundItem as DepenseNonAdmise;
            if (depense == null)
                return;

            // La fenêtre modifie la dépense elle-même: ses valeurs sont remises si elle est fermée
            // sans enregistrer.
            int tauxID = depense.TauxID;
            decimal montant = depense.Montant;
            using var saisie = _Mode == FenêtreModeOuverture.Consultation
                ? new FenDepenseNonAdmise(_Contexte, depense, FenêtreModeOuverture.Consulter)
                : new FenDepenseNonAdmise(_Contexte, depense);
            if (saisie.ShowDialog() != DialogResult.OK)
            {
                depense.TauxID = tauxID;
                depense.Montant = montant;
            }
            MiseAJourDepense(depense);
        }
        #endregion

        #region Boutons Fermer/Enregistrer
        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Chaque dépense non admise est validée avec la simulation, ses erreurs sur la grille
            _FormValidation.ClearOptionalValidationList(FenModeleErrorProvider);
            foreach (DepenseNonAdmise depense in _Simulation.DepensesNonAdmises)
            {
                _FormValidation.AddOptionalValidationObject(gvDepenses, "DepenseNonAdmise", "TauxID", depense);
                _FormValidation.AddOptionalValidationObject(gvDepenses, "DepenseNonAdmise", "Montant", depense);
            }
            _FormValidation.Validation(FenModeleErrorProvider);

            if (_FormValidation.ValidationOK(false))
            {
                if (_Contexte.SauvegardeDoublon(out bool doublon))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (doublon)
                {
                    // Une simulation a été enregistrée entre-temps pour ce dossier et cette année
                    string message = "L'année doit être unique pour un dossier donné, une simulation existe déjà pour ce dossier et cette année.";
                    FenModeleErrorProvider.SetError(txtAnnee, message);
                    using var messageBox = new ApplicationMessageBox(new ApplicationMessages(message, Text, ApplicationMessageType.Types.Error));
                    messageBox.ShowDialog();
                }
            }
        }
        #endregion

        #region Evènements
        private void onLoad(object sender, EventArgs e)
        {
            ChargementFenêtre();
        }
        #endregion
    }
}
