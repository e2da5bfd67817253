/*
 * The main window of the simulator: the constructor switches Telerik grid and message-box texts to
 * French, and each menu item or the download button opens one window through
 * SessionSimulateurPP.Forms.Show with this form as the first argument. On Load, it shows the
 * version, asks before applying pending EF Core migrations (closing the window if declined), runs
 * two data backfills, and finally checks in the background for a newer version. Each backfill is
 * gated by an ApplicationExecutionReprise row with ID 1 or 2 and adds a marker row after it runs.
 */
using FenneTix.Traductions;
using Microsoft.EntityFrameworkCore;
using SimulateurPP.Classes.Application;
using SimulateurPP.FluentModel;
using SimulateurPP.Fenetres;
using SimulateurPP.Fenetres.Dossier;
using SimulateurPP.Fenetres.General;
using SimulateurPP.Fenetres.Simulation;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace SimulateurPP
{
    /// <summary>
    /// Fenêtre principale de l'application
    /// </summary>
    public partial class FenPrincipale : FenneTix.Fenetre.FenModeleStandard
    {
        /// <summary>
        /// Fenêtre principale
        /// </summary>
        public FenPrincipale()
        {
            InitializeComponent();
            // CurrentProvider is a static setting, so these French providers apply to every grid
            // and message box the application creates afterwards, not just this window.
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new RadGridViewFR();
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new RadMessageBoxFR();
        }

        /// <summary>
        /// Clic sur le menu Général\Quitter
        /// </summary>
        private void menuGeneralQuitter_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clic sur le menu Général\Taux de DNA
        /// </summary>
        private void menuGeneralTauxDNA_Click(object sender, EventArgs e)
        {
            FenTauxDNARecherche fen = new FenTauxDNARecherche();
            SessionSimulateurPP.Forms.Show(this, fen);
        }

        /// <summary>
        /// Clic sur le menu Général\Paramètres globaux
        /// </summary>
        private void menuGeneralParametresGlobaux_Click(object sender, EventArgs e)
        {
            FenParametresGlobaux fen = new FenParametresGlobaux();
            SessionSimulateurPP.Forms.Show(this, fen);
        }

        /// <summary>
        /// Clic sur le menu Dossiers
        /// </summary>
        private void menuDossiers_Click(object sender, EventArgs e)
        {
            FenDossierRecherche fen = new FenDossierRecherche();
            SessionSimulateurPP.Forms.Show(this, fen);
        }

        private void menuSimulations_Click(object sender, EventArgs e)
        {
            FenSimulationRecherche fen = new FenSimulationRecherche();
            SessionSimulateurPP.Forms.Show(this, fen);
        }

        private void FenPrincipale_Load(object sender, EventArgs e)
        {
            this.lblVersion.Text = "Version: " + SimulateurPP.Classes.Application.SessionSimulateurPP.ApplicationVersion;

            using (SimulateurPPContexte dbContext = new SimulateurPPContexte())
            {
                // GetPendingMigrations lists migrations known to the assembly but not yet recorded
                // in the database, so an up-to-date database skips the prompt entirely.
                if (dbContext.Database.GetPendingMigrations().Any())
                {
                    // Only a Yes answer runs Migrate on this context; any other result takes the
                    // else branch and shuts the window down.
                    if (RadMessageBox.Show("Une mise-à-jour de la base de données est nécessaire." + Environment.NewLine + "Nous vous conseillons d'effectuer un backup des données AVANT d'exécuter la mise-à-jour." + Environment.NewLine +
                            "Veuillez fermer les autres instances du programme sur les autres postes." + Environment.NewLine + "Voulez-vous exécuter la mise-à-jour maintenant ?", "Mise-à-jour de la base de données", 
                        MessageBoxButtons.YesNo, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button3) == System.Windows.Forms.DialogResult.Yes)

                        dbContext.Database.Migrate();
                    else
                    {
                        // The Close is posted through BeginInvoke so it runs after the Load
                        // handler has returned, and the return skips both backfills and the
                        // version check.
                        this.BeginInvoke(new MethodInvoker(this.Close));
                        return;
                    }
                }
                // The backfills are reached only when no migration was pending or Migrate has just
                // run, so they query the current schema.
                using (SimulateurPPContexte dbContext2 = new SimulateurPPContexte())
                {
                    //Reprise pour stocker le CotisationSocialeTypeID dans la simulation
                    ApplicationExecutionReprise applicationExecutionReprise = dbContext2.ExecQuerySingleOrDefault(dbContext2.ApplicationExecutionReprise.Where(x => x.ID.Equals(1)));
                    if (applicationExecutionReprise == null)
                    {
                        // Every simulation with a null CotisationSocialeTypeID takes the value of
                        // its Dossier; the updates and the new marker row are written by the
                        // single Sauvegarde call below, and on any later start the lookup of ID 1
                        // finds the marker and nothing runs.
                        var liste = dbContext2.ExecQueryList(dbContext2.Simulation.Where(x => !x.CotisationSocialeTypeID.HasValue));
                        foreach (Simulation item in liste)
                        {
                            item.CotisationSocialeTypeID = item.Dossier.CotisationSocialeTypeID;
                        }

                        applicationExecutionReprise = new ApplicationExecutionReprise { Nom = "Reprise Simulation.CotisationSocialeTypeID" };
                        dbContext2.ApplicationExecutionReprise.Add(applicationExecutionReprise);
                        dbContext2.Sauvegarde();
                    }

                    //Reprise pour stocker le CotiSocPaye dans la simulation
                    ApplicationExecutionReprise repriseSplitCotiSocPaye = dbContext2.ExecQuerySingleOrDefault(dbContext2.ApplicationExecutionReprise.Where(x => x.ID.Equals(2)));
                    if (repriseSplitCotiSocPaye == null)
                    {
                        // Rows whose CotiSocPaye is zero are skipped; for example, a simulation
                        // with CotiSocPaye 1250.00 gets CotiSocPayeTR1 1250.00, while CotiSocPaye
                        // itself is left as it was.
                        var liste = dbContext2.ExecQueryList(dbContext2.Simulation.Where(x => x.CotiSocPaye != 0.0m));
                        foreach (Simulation item in liste)
                        {
                            item.CotiSocPayeTR1 = item.CotiSocPaye;
                        }

                        repriseSplitCotiSocPaye = new ApplicationExecutionReprise { Nom = "Split CotiSocPaye" };
                        dbContext2.ApplicationExecutionReprise.Add(repriseSplitCotiSocPaye);
                        dbContext2.Sauvegarde();
                    }
                }
                // VerificationNouvelleVersion is async void, so Load continues and returns without
                // waiting for the version check to finish.
                VerificationNouvelleVersion();
            }
        }

        /// <summary>
        /// Vérifie s'il existe une nouvelle version et rend visible la bouton pour télécharger la mise-à-jour si c'est le cas
        /// </summary>
        private async void VerificationNouvelleVersion()
        {
            // The panel starts hidden in the designer and becomes visible only when the awaited
            // check returns true; the continuation runs on the UI thread, so setting Visible here
            // is done from the form's own thread.
            this.panelNouvelleVersion.Visible = await SessionSimulateurPP.ExistenceNouvelleVersion();
        }

        /// <summary>
        /// Fenêtre pour télécharger la nouvelle version
        /// </summary>
        private void btnTelecharger_Click(object sender, EventArgs e)
        {
            FenApplicationUpdate fen = new FenApplicationUpdate();
            SessionSimulateurPP.Forms.Show(this, fen);
        }
    }
}
