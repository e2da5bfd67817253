/*
 * Modal error window with two tabs, one for the user message and one for the technical message,
 * and an error icon loaded on Load. The constructor fills both texts and keeps the exception and
 * extra information only for the crash report. The write-only properties let callers replace the
 * texts later. The buttons close the window, copy both texts to the clipboard, or send a manual
 * Sentry report and show its reference.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;

namespace FenneTix.Erreur
{
    public class FenErreur : FenneTix.Fenetre.FenModeleStandard
    {
        #region "Champs"
        /// <summary>
        /// Null when the caller passes none; the report then wraps the user message in a new
        /// Exception.
        /// </summary>
        private Exception _Exception;
        private string _InfoComplementaire;
        #endregion

        #region " Code généré par le Concepteur Windows Form "

        public FenErreur(string Titre, string MessageUtilisateur, string MessageTechnique, string InfoComplementaire, Exception Exception = null)
            : base()
        {
            // Must run first: it creates the text boxes and fills them with placeholder text,
            // which the next lines overwrite.
            InitializeComponent();
            this.Text = Titre;
            txtUtilisateur.Text = MessageUtilisateur;
            txtTechnique.Text = MessageTechnique;
            _Exception = Exception;
            _InfoComplementaire = InfoComplementaire;

        }

        public string Titre
        {
            set
            {
                this.Text = value;
            }
        }

        public string MessageUtilisateur
        {
            set
            {
                txtUtilisateur.Text = value;
            }
        }

        public string MessageTechnique
        {
            set
            {
                txtTechnique.Text = value;
            }
        }

        #endregion

        private void btnFermer_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmErreur_Load(object sender, System.EventArgs e)
        {
            // new Bitmap copies the resource image, so the picture box owns its own instance.
            pictureBox1.Image = new Bitmap(Properties.Resources.message_error_32);
        }



        private void btnCopiePressePapier_Click(object sender, EventArgs e)
        {
            // The joined text always contains a newline and so is never empty, which SetText would
            // reject.
            System.Windows.Forms.Clipboard.Clear();
            System.Windows.Forms.Clipboard.SetText(txtUtilisateur.Text + Environment.NewLine + txtTechnique.Text);
            System.Windows.Forms.MessageBox.Show("Le texte a bien été copié dans le presse-papiers.");
        }

        private void btnEnvoiCrashReport_Click(object sender, EventArgs e)
        {
            // Rapport "manuel" par Sentry: l'exception de la fenêtre (à défaut, le message) avec les
            // informations complémentaires; le tag permet de le distinguer du rapport automatique.
            Sentry.SentryId lId = Sentry.SentrySdk.CaptureException(_Exception ?? new Exception(txtUtilisateur.Text), scope =>
            {
                scope.SetTag("Rapport", "Manuel");
                scope.SetExtra("InfoComplementaire", _InfoComplementaire);
                // The static text from GestionErreur is sent next to this window's own extra
                // information, so both appear in the report.
                scope.SetExtra("GestionErreur.InfoComplementaire", GestionErreur.InfoComplementaire);
                scope.SetExtra("MessageUtilisateur", txtUtilisateur.Text);
                scope.SetExtra("MessageTechnique", txtTechnique.Text);
            });
            // Blocks the UI thread for up to ten seconds so the event is sent before the
            // confirmation appears.
            Sentry.SentrySdk.Flush(TimeSpan.FromSeconds(10));
            // An empty id means nothing was captured, so the user gets an explanation instead of a
            // reference.
            if (lId == Sentry.SentryId.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Le rapport n'a pas pu être envoyé (rapports d'erreur non configurés).");
                return;
            }
            System.Windows.Forms.MessageBox.Show("Le rapport a bien été envoyé (référence " + lId + ").");
        }

        /// <summary>
        /// The designer container holds alertClipboard, so disposing it releases that alert before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three buttons anchored to the bottom, a page view holding the two text
        /// boxes, and the icon at top left; every BeginInit and SuspendLayout is paired with
        /// EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnEnvoiCrashReport = new Telerik.WinControls.UI.RadButton();
            this.btnCopiePressePapier = new Telerik.WinControls.UI.RadButton();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.pagesErreur = new Telerik.WinControls.UI.RadPageView();
            this.pageUtilisateur = new Telerik.WinControls.UI.RadPageViewPage();
            this.txtUtilisateur = new Telerik.WinControls.UI.RadTextBox();
            this.pageTechnique = new Telerik.WinControls.UI.RadPageViewPage();
            this.txtTechnique = new Telerik.WinControls.UI.RadTextBox();
            this.alertClipboard = new Telerik.WinControls.UI.RadDesktopAlert(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnvoiCrashReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopiePressePapier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesErreur)).BeginInit();
            this.pagesErreur.SuspendLayout();
            this.pageUtilisateur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUtilisateur)).BeginInit();
            this.pageTechnique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTechnique)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnvoiCrashReport
            // 
            this.btnEnvoiCrashReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEnvoiCrashReport.Location = new System.Drawing.Point(129, 322);
            this.btnEnvoiCrashReport.Name = "btnEnvoiCrashReport";
            this.btnEnvoiCrashReport.Size = new System.Drawing.Size(110, 24);
            this.btnEnvoiCrashReport.TabIndex = 4;
            this.btnEnvoiCrashReport.Text = "Envoyer un rapport";
            this.btnEnvoiCrashReport.Click += new System.EventHandler(this.btnEnvoiCrashReport_Click);
            // 
            // btnCopiePressePapier
            // 
            this.btnCopiePressePapier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopiePressePapier.Location = new System.Drawing.Point(12, 322);
            this.btnCopiePressePapier.Name = "btnCopiePressePapier";
            this.btnCopiePressePapier.Size = new System.Drawing.Size(110, 24);
            this.btnCopiePressePapier.TabIndex = 3;
            this.btnCopiePressePapier.Text = "Copier";
            this.btnCopiePressePapier.Click += new System.EventHandler(this.btnCopiePressePapier_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.Location = new System.Drawing.Point(420, 322);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // pagesErreur
            // 
            this.pagesErreur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pagesErreur.Controls.Add(this.pageUtilisateur);
            this.pagesErreur.Controls.Add(this.pageTechnique);
            this.pagesErreur.Location = new System.Drawing.Point(50, 12);
            this.pagesErreur.Name = "pagesErreur";
            this.pagesErreur.SelectedPage = this.pageUtilisateur;
            this.pagesErreur.Size = new System.Drawing.Size(479, 304);
            this.pagesErreur.TabIndex = 1;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagesErreur.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagesErreur.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagesErreur.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Right;
            // 
            // pageUtilisateur
            // 
            this.pageUtilisateur.Controls.Add(this.txtUtilisateur);
            this.pageUtilisateur.ItemSize = new System.Drawing.SizeF(28F, 45F);
            this.pageUtilisateur.Location = new System.Drawing.Point(10, 10);
            this.pageUtilisateur.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pageUtilisateur.Name = "pageUtilisateur";
            this.pageUtilisateur.Size = new System.Drawing.Size(431, 283);
            this.pageUtilisateur.Text = "Détail";
            // 
            // txtUtilisateur
            // 
            this.txtUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUtilisateur.AutoSize = false;
            this.txtUtilisateur.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.txtUtilisateur.ForeColor = System.Drawing.Color.Red;
            this.txtUtilisateur.Location = new System.Drawing.Point(5, 6);
            this.txtUtilisateur.Multiline = true;
            this.txtUtilisateur.Name = "txtUtilisateur";
            this.txtUtilisateur.Size = new System.Drawing.Size(351, 225);
            this.txtUtilisateur.TabIndex = 0;
            this.txtUtilisateur.Text = "radTextBox1";
            // 
            // pageTechnique
            // 
            this.pageTechnique.Controls.Add(this.txtTechnique);
            this.pageTechnique.ItemSize = new System.Drawing.SizeF(28F, 68F);
            this.pageTechnique.Location = new System.Drawing.Point(12, 12);
            this.pageTechnique.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pageTechnique.Name = "pageTechnique";
            this.pageTechnique.Size = new System.Drawing.Size(503, 327);
            this.pageTechnique.Text = "Technique";
            // 
            // txtTechnique
            // 
            this.txtTechnique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTechnique.AutoSize = false;
            this.txtTechnique.Location = new System.Drawing.Point(4, 5);
            this.txtTechnique.Multiline = true;
            this.txtTechnique.Name = "txtTechnique";
            this.txtTechnique.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTechnique.Size = new System.Drawing.Size(424, 270);
            this.txtTechnique.TabIndex = 1;
            this.txtTechnique.Text = "radTextBox1";
            // 
            // alertClipboard
            // 
            this.alertClipboard.ScreenPosition = Telerik.WinControls.UI.AlertScreenPosition.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 12);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 37);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FenErreur
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 433);
            this.Controls.Add(this.btnEnvoiCrashReport);
            this.Controls.Add(this.btnCopiePressePapier);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.pagesErreur);
            this.Controls.Add(this.pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FenErreur";
            this.ShowIcon = false;
            this.Text = "Erreur";
            this.Load += new System.EventHandler(this.frmErreur_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnvoiCrashReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopiePressePapier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagesErreur)).EndInit();
            this.pagesErreur.ResumeLayout(false);
            this.pageUtilisateur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUtilisateur)).EndInit();
            this.pageTechnique.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTechnique)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadPageView pagesErreur;
        private Telerik.WinControls.UI.RadPageViewPage pageUtilisateur;
        private Telerik.WinControls.UI.RadPageViewPage pageTechnique;
        private Telerik.WinControls.UI.RadButton btnFermer;
        private Telerik.WinControls.UI.RadTextBox txtUtilisateur;
        private Telerik.WinControls.UI.RadTextBox txtTechnique;
        private Telerik.WinControls.UI.RadButton btnCopiePressePapier;
        private Telerik.WinControls.UI.RadButton btnEnvoiCrashReport;
        private Telerik.WinControls.UI.RadDesktopAlert alertClipboard;
    }
}
