using System;
using System.Linq;
using System.Windows.Forms;
using FenneTix.Controles;
using FenneTix.Fenetre;
using FenneTix.Fenetres;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;

namespace SimulateurPP.Fenetres.Simulation
{
    public partial class FenSimulationRecherche : FenModeleStandard
    {
        #region Déclarations
        private RadGridViewAddin _gvaSimulations;
        private SimulateurPPContexte _Contexte;
        /// <summary>
        /// Dossier dont on affiche les simulations, null pour les simulations de tous les dossiers
        /// </summary>
        private int? _DossierID;
        /// <summary>
        /// Vrai dès qu'une simulation a été enregistrée depuis la fenêtre
        /// </summary>
        private bool _Enregistrement;
        #endregion

        //Nécessaire pour le Designer
        public FenSimulationRecherche()
        {
            InitializeComponent();
            _gvaSimulations = new RadGridViewAddin(gvSimulations, "");
            _Contexte = new SimulateurPPContexte();
            _DossierID = null;
            _Enregistrement = false;
        }

        /// <summary>
        /// Simulations d'un seul dossier
        /// </summary>
        public FenSimulationRecherche(FluentModel.Dossier dossier) : this()
        {
            _DossierID = dossier.ID;
            Text = "Simulations du dossier " + dossier.Nom;
        }

        #region Ouverture/Chargement/Rechargement
        private void btnFermer_Click(object sender, EventArgs e)
        {
            // OK indique à l'appelant qu'au moins une simulation a été enregistrée
            DialogResult = _Enregistrement ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void onLoad(object sender, EventArgs e)
        {
            InitialisationFenetre();
        }

        private void InitialisationFenetre()
        {
            // La liste des dossiers est chargée avant le binding de la grille, pour que la colonne
            // combo affiche le nom du dossier de chaque simulation.
            var colDossier = gvSimulations.Columns["ColDossier"] as GridViewComboBoxColumn;
            colDossier.DataSource = _Contexte.ExecQueryList(_Contexte.Dossier.OrderBy(x => x.Nom));

            AffichageGrille();
        }
        #endregion

        #region Gestion de la grille
        private void AffichageGrille(bool nouveauContexte = false)
        {
            // Un nouveau contexte après une sauvegarde faite par la fenêtre de saisie, sinon les
            // entités déjà suivies garderaient leurs anciennes valeurs.
            if (nouveauContexte) _Contexte = new SimulateurPPContexte();
            IQueryable<FluentModel.Simulation> simulations = _Contexte.Simulation;
            if (_DossierID.HasValue)
                simulations = simulations.Where(x => x.DossierID.Equals(_DossierID.Value));
            _gvaSimulations.DataSource = _Contexte.ExecQueryList(simulations.OrderByDescending(x => x.Annee).ThenBy(x => x.DossierID));
        }

        private void GrilleEtatBoutons()
        {
            lblGridInfo.Text = RadGridTools.GetRowCountText(gvSimulations);
            menu.cmdModifier.Enabled = gvSimulations.SelectedRows.Count == 1;
            menu.cmdAjouter.Enabled = true;
        }
        #endregion

        #region Gestion des évènements
        private void menu_ClickBoutonAjouter(object sender, EventArgs e)
        {
            // Depuis un dossier, la simulation est créée pour ce dossier; sinon le dossier est
            // choisi dans la fenêtre de saisie.
            using FenSimulation saisie = _DossierID.HasValue ? new FenSimulation(_DossierID.Value) : new FenSimulation();
            if (saisie.ShowDialog() == DialogResult.OK)
            {
                _Enregistrement = true;
                AffichageGrille(true);
            }
        }

        private void menu_ClickBoutonModifier(object sender, EventArgs e)
        {
            Modification();
        }

        private void gvSimulations_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            Modification();
        }

        private void Modification()
        {
            if (gvSimulations.SelectedRows.Count == 1)
            {
                var simulation = gvSimulations.SelectedRows[0].DataBoundItem as FluentModel.Simulation;
                if (simulation != null)
                {
                    // Seul l'ID est passé, la fenêtre recharge la simulation dans son propre contexte
                    using var saisie = new FenSimulation(simulation.ID, FenêtreModeOuverture.Modification);
                    if (saisie.ShowDialog() == DialogResult.OK)
                    {
                        _Enregistrement = true;
                        AffichageGrille(true);
                    }
                }
            }
        }

        private void menu_ClickBoutonRecharger(object sender, EventArgs e)
        {
            AffichageGrille(true);
        }

        private void gvSimulations_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            GrilleEtatBoutons();
        }

        private void gvSimulations_SelectionChanged(object sender, EventArgs e)
        {
            GrilleEtatBoutons();
        }

        private void gvSimulations_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GrilleEtatBoutons();
        }
        #endregion

        #region Export des données
        private void menu_ClickBoutonExportXLS(object sender, EventArgs e)
        {
            CurseurAttente();
            RadGridTools.ExportXLS(gvSimulations, true);
            CurseurParDefaut();
        }
        #endregion
    }
}
