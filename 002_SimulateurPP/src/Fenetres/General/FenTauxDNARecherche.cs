/*
 * Lists every non-admitted expense rate in a read-only grid, sorted by ascending rate, with add,
 * modify, reload and Excel export commands. Adding or modifying opens FenTauxDNA as a modal
 * dialog, and an OK result reloads the grid through a fresh context. Each rebinding, selection
 * change or filter change refreshes the row count label and enables the single-row commands only
 * when exactly one row is selected.
 */
using System;
using System.Linq;
using FenneTix;
using FenneTix.Controles;
using FenneTix.Fenetres;
using Solrerel.Fenetres;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;
namespace SimulateurPP.Fenetres.General
{
    public partial class FenTauxDNARecherche : FenneTix.Fenetre.FenModeleStandard
    {
        #region Déclarations
        //************************************************************************
        // Déclaration
        //************************************************************************
        RadGridViewAddin _gvaTaux;
        /// <summary>
        /// Context that supplies the listed rows; AffichageGrille(true) replaces it.
        /// </summary>
        SimulateurPPContexte _Contexte;
        #endregion
        //Nécessaire pour le Designer
        public FenTauxDNARecherche()
        {
            InitializeComponent();
            _gvaTaux = new RadGridViewAddin(gvTaux, "");
            _Contexte = new SimulateurPPContexte();
        }
        #region Ouverture/Chargement/Rechargement
        //************************************************************************
        // Ouverture/Chargement/Rechargement
        //************************************************************************
        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void onLoad(object sender, EventArgs e)
        {
            InitialisationFenetre();
        }
        private void InitialisationFenetre()
        {
            AffichageGrille();
        }
        #endregion
        #region Gestion de la grille
        //************************************************************************
        // Gestion de la grille
        //************************************************************************
        private void AffichageGrille(bool nouveauContexte = false)
        {
            // Edits are saved by the dialog's own context, so after one the list opens a new
            // context instead of reusing entities it loaded before the edit.
            if (nouveauContexte)
                _Contexte = new SimulateurPPContexte();
            gvTaux.DataSource = null;
            // Rows come back ordered by rate, e.g. 5.00 is listed before 12.50, whatever order
            // they were saved in.
            var q = from c in _Contexte.DepenseNonAdmiseTaux
                    orderby c.Taux ascending
                    select c;
            gvTaux.DataSource = _Contexte.ExecQueryList(q);
        }
        private void GrilleEtatBoutons()
        {
            lblGridInfo.Text = RadGridTools.GetRowCountText(gvTaux);
            // Zero selected rows or several selected rows disable all five commands below; only
            // exactly one enables them.
            var gridAvecItemSelec = gvTaux.SelectedRows.Count == 1;
            menu.cmdModifier.Enabled = gridAvecItemSelec;
            menu.cmdSupprimer.Enabled = gridAvecItemSelec;
            menu.cmdDupliquer.Enabled = gridAvecItemSelec;
            menu.cmdConsulter.Enabled = gridAvecItemSelec;
            menu.cmdTraitement1.Enabled = gridAvecItemSelec;
        }
        #endregion
        #region Gestion des évènements
        //************************************************************************
        // Gestion des évènements
        //************************************************************************
        private void menu_ClickBoutonAjouter(object sender, EventArgs e)
        {
            using FenTauxDNA Saisie = new FenTauxDNA();
            // The parameterless constructor opens the dialog in creation mode; Fermer returns
            // Cancel, so the grid is reloaded only after a successful save.
            if (Saisie.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AffichageGrille(true);
            }
        }

        private void menu_ClickBoutonModifier(object sender, EventArgs e)
        {
            Modification();
        }
        private void gvTaux_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            Modification();
        }
        private void Modification()
        {
            // Acts only on exactly one selected row, whether reached from the Modifier command or
            // a double-click; a row not bound to a rate is ignored.
            if (gvTaux.SelectedRows.Count == 1)
            {
                DepenseNonAdmiseTaux taux = gvTaux.SelectedRows[0].DataBoundItem as DepenseNonAdmiseTaux;
                if (taux is not null)
                {
                    // Only the ID is passed: the dialog reads the rate again in its own context
                    // rather than editing this grid's entity.
                    using var Saisie = new FenTauxDNA(taux.ID, FenêtreModeOuverture.MODIFICATION);
                    if (Saisie.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        AffichageGrille(true);
                    }
                }
            }
        }
        private void menu_ClickBoutonRecharger(object sender, EventArgs e)
        {
            // Reload also takes a new context, so the rows are read again rather than taken from
            // entities the current context already holds.
            AffichageGrille(true);
        }
        /// <summary>
        /// Runs after every rebinding, so the row count and the buttons match the new list.
        /// </summary>
        private void gvTaux_DataBindingComplete(object sender, GridViewBindingCompleteEventArgs e)
        {
            GrilleEtatBoutons();
        }

        private void gvTaux_SelectionChanged(object sender, EventArgs e)
        {
            GrilleEtatBoutons();
        }

        /// <summary>
        /// Filtering changes the visible row count, so the label and the buttons are refreshed.
        /// </summary>
        private void gvTaux_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            GrilleEtatBoutons();
        }

        #endregion
        #region Export des données
        private void menu_ClickBoutonExportXLS(object sender, EventArgs e)
        {
            // The wait cursor is shown only for the length of the export call.
            CurseurAttente();
            RadGridTools.ExportXLS(gvTaux, true);
            CurseurParDefaut();
        }
        #endregion

    }
}
