using System;
using System.Linq;
using System.Windows.Forms;
using SimulateurPP.Classes.Application;
using SimulateurPP.Fenetres.Simulation;
using SimulateurPP.FluentModel;
using Telerik.WinControls;
using FenneTix.Controles;
using FenneTix.Fenetres;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace SimulateurPP.Fenetres.Dossier
{
    public partial class FenDossierRecherche : FenneTix.Fenetre.FenModeleStandard
    {
        private RadGridViewAddin _gvaDossiers;
        private SimulateurPPContexte _Contexte;
        
        public FenDossierRecherche()
        {
            InitializeComponent();

            _gvaDossiers = new RadGridViewAddin(gvDossiers, "");
            _Contexte = new SimulateurPPContexte();
        }

        /// <summary>
        /// On click du bouton "Fermer"
        /// </summary>
        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Quand la fenêtre s'ouvre
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            InitialisationFenetre();
        }

        /// <summary>
        /// Initialisation de la fenêtre
        /// </summary>
        private void InitialisationFenetre()
        {
            // Filters by column name ("ColActif"), not field name, so that only active files show
            // by default. IsFilterEditor lets the user change or clear this filter from the grid.
            FilterDescriptor fd_Viewable = new FilterDescriptor
            {
                PropertyName = "ColActif",
                Operator = FilterOperator.IsEqualTo,
                Value = true,
                IsFilterEditor = true
            };

            gvDossiers.FilterDescriptors.Add(fd_Viewable);

            // The lookup list must be set before the grid is bound. Otherwise the combo column
            // cannot turn CotisationSocialeTypeID into its NomFR text. It is loaded once and keeps
            // the rows of the first context, even after the context is replaced.
            var CotisationSocialeTypeColumn = (gvDossiers.Columns["ColCotisationSocialeType"] as GridViewComboBoxColumn);
            var CotisationSocialeTypes = _Contexte.CotisationSocialeType.OrderBy(x => x.Ordre);
            CotisationSocialeTypeColumn.DataSource = _Contexte.ExecQueryList(CotisationSocialeTypes);
            
            AffichageGrille();
        }

        /// <summary>
        /// Affichage de la liste des dossiers
        /// </summary>
        private void AffichageGrille(bool nouveauContexte = false)
        {
            // A new context is needed after a dialog saves. EF Core returns already-tracked
            // entities without refreshing their values, so a query on the old context would show
            // stale rows. The old context is released first.
            if (nouveauContexte) { _Contexte.Dispose(); _Contexte = new SimulateurPPContexte(); }
            var dossiers =_Contexte.Dossier.OrderBy(x => x.Nom);
            _gvaDossiers.DataSource = _Contexte.ExecQueryList(dossiers);
        }

        /// <summary>
        /// Mise à jour des boutons / Compteur de ligne selonle nbr de ligne sélectionnées
        /// </summary>
        private void GrilleEtatBoutons()
        {
            // Compteur de ligne
            lblGridInfo.Text = RadGridTools.GetRowCountText(gvDossiers);

            // Selon si on a 1 ligne sélectionnée
            var gridAvecItemSelec = gvDossiers.SelectedRows.Count == 1;
            // Edit, delete, duplicate and view need exactly one selected row; zero or several rows
            // disable them. Add is always enabled.
            menu.cmdModifier.Enabled = gridAvecItemSelec;
            menu.cmdSupprimer.Enabled = gridAvecItemSelec;
            menu.cmdDupliquer.Enabled = gridAvecItemSelec;
            menu.cmdConsulter.Enabled = gridAvecItemSelec;
            menu.cmdAjouter.Enabled = true;
        }

        /// <summary>
        /// Bouton ajouter
        /// </summary>
        private void cmdAjouter_Click(object sender, EventArgs e)
        {
            var dlg = new FenDossier();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AffichageGrille(true);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Bouton modifier
        /// </summary>
        private void cmdModifier_Click(object sender, EventArgs e)
        {
            ActionModification();
        }

        /// <summary>
        /// Décider quoi faire pour une modification
        /// </summary>
        private void ActionModification()
        {
            // Selon si on a 1 ligne sélectionnée
            if (gvDossiers.SelectedRows.Count == 1)
            {
                var dossier = gvDossiers.SelectedRows[0].DataBoundItem as FluentModel.Dossier;
                if (dossier != null)
                {
                    // Only the ID is passed, so the dialog loads its own copy of the file rather
                    // than editing the grid's bound entity.
                    var dlg = new FenDossier(dossier.ID, FenêtreModeOuverture.Modification);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        AffichageGrille(true);
                    }
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Bouton Recharger
        /// </summary>
        private void cmdRecharger_Click(object sender, EventArgs e)
        {
            AffichageGrille(true);
        }

        /// <summary>
        /// DataBindingComplete de la grille
        /// </summary>
        private void onGridDataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            // The row counter depends on the bound list and the active filter. It is refreshed
            // after binding, after a filter change and after a selection change.
            GrilleEtatBoutons();
        }

        /// <summary>
        /// Bouton Export XLS
        /// </summary>
        private void cmdExportXLS_Click(object sender, EventArgs e)
        {
            CurseurAttente();
            RadGridTools.ExportXLS(gvDossiers, true);
            CurseurParDefaut();
        }

        /// <summary>
        /// Le filtre de la grille a changé
        /// </summary>
        private void onGridFilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GrilleEtatBoutons();
        }

        /// <summary>
        /// Double click sur une ligne de la grille
        /// </summary>
        private void gvDossiers_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            ActionModification();
        }
        /// <summary>
        /// La selection dans la grille a changée
        /// </summary>
        private void gvDossiers_SelectionChanged(object sender, EventArgs e)
        {
            GrilleEtatBoutons();
        }


        /// <summary>
        /// Click sur le bouton Simulations
        /// </summary>
        private void menu_ClickBoutonTraitement1(object sender, EventArgs e)
        {
            // Selon si on a 1 ligne sélectionnée
            if (gvDossiers.SelectedRows.Count == 1)
            {
                var dossier = gvDossiers.SelectedRows[0].DataBoundItem as FluentModel.Dossier;
                if (dossier != null)
                {
                    var dlg = new FenSimulationRecherche(dossier);
                    if (SessionSimulateurPP.Forms.ShowDialog(this, dlg, dossier.ID) == DialogResult.OK)
                    {
                        // The grid reloads only when the simulations dialog returns OK. Other
                        // results leave the current list in place.
                        AffichageGrille(true);
                    }
                    dlg.Dispose();
                }
            }
        }
    }
}
