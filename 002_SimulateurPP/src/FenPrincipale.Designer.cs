namespace SimulateurPP
{
    partial class FenPrincipale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuApplication = new Telerik.WinControls.UI.RadMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.menuGeneralParametresGlobaux = new Telerik.WinControls.UI.RadMenuItem();
            this.menuGeneralTauxDNA = new Telerik.WinControls.UI.RadMenuItem();
            this.menuGeneralQuitter = new Telerik.WinControls.UI.RadMenuItem();
            this.menuDossiers = new Telerik.WinControls.UI.RadMenuItem();
            this.menuSimulations = new Telerik.WinControls.UI.RadMenuItem();
            this.panelNouvelleVersion = new Telerik.WinControls.UI.RadPanel();
            this.btnTelecharger = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblVersion = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblProprietaire = new Telerik.WinControls.UI.RadLabelElement();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNouvelleVersion)).BeginInit();
            this.panelNouvelleVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTelecharger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // menuApplication
            // 
            this.menuApplication.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.menuDossiers,
            this.menuSimulations});
            this.menuApplication.Location = new System.Drawing.Point(0, 0);
            this.menuApplication.Name = "menuApplication";
            this.menuApplication.Size = new System.Drawing.Size(556, 20);
            this.menuApplication.TabIndex = 1;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuGeneralParametresGlobaux,
            this.menuGeneralTauxDNA,
            this.menuGeneralQuitter});
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "&Général";
            // 
            // menuGeneralParametresGlobaux
            // 
            this.menuGeneralParametresGlobaux.Name = "menuGeneralParametresGlobaux";
            this.menuGeneralParametresGlobaux.Text = "Paramètres globaux";
            this.menuGeneralParametresGlobaux.Click += new System.EventHandler(this.menuGeneralParametresGlobaux_Click);
            // 
            // menuGeneralTauxDNA
            // 
            this.menuGeneralTauxDNA.Name = "menuGeneralTauxDNA";
            this.menuGeneralTauxDNA.Text = "Taux de DNA";
            this.menuGeneralTauxDNA.Click += new System.EventHandler(this.menuGeneralTauxDNA_Click);
            // 
            // menuGeneralQuitter
            // 
            this.menuGeneralQuitter.Name = "menuGeneralQuitter";
            this.menuGeneralQuitter.Text = "&Quitter";
            this.menuGeneralQuitter.Click += new System.EventHandler(this.menuGeneralQuitter_Click);
            // 
            // menuDossiers
            // 
            this.menuDossiers.Name = "menuDossiers";
            this.menuDossiers.Text = "Dossiers";
            this.menuDossiers.Click += new System.EventHandler(this.menuDossiers_Click);
            // 
            // menuSimulations
            // 
            this.menuSimulations.Name = "menuSimulations";
            this.menuSimulations.Text = "Simulations";
            this.menuSimulations.Click += new System.EventHandler(this.menuSimulations_Click);
            // 
            // panelNouvelleVersion
            // 
            this.panelNouvelleVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNouvelleVersion.Controls.Add(this.btnTelecharger);
            this.panelNouvelleVersion.Controls.Add(this.radLabel2);
            this.panelNouvelleVersion.Location = new System.Drawing.Point(344, 26);
            this.panelNouvelleVersion.Name = "panelNouvelleVersion";
            this.panelNouvelleVersion.Size = new System.Drawing.Size(200, 72);
            this.panelNouvelleVersion.TabIndex = 2;
            this.panelNouvelleVersion.Visible = false;
            // 
            // btnTelecharger
            // 
            this.btnTelecharger.Location = new System.Drawing.Point(45, 39);
            this.btnTelecharger.Name = "btnTelecharger";
            this.btnTelecharger.Size = new System.Drawing.Size(110, 24);
            this.btnTelecharger.TabIndex = 1;
            this.btnTelecharger.Text = "Télécharger";
            this.btnTelecharger.Click += new System.EventHandler(this.btnTelecharger_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Location = new System.Drawing.Point(3, 15);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(194, 18);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "Une nouvelle version est disponible";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lblVersion,
            this.commandBarSeparator1,
            this.lblProprietaire});
            this.radStatusStrip1.Location = new System.Drawing.Point(0, 329);
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.Size = new System.Drawing.Size(556, 26);
            this.radStatusStrip1.SizingGrip = false;
            this.radStatusStrip1.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.Name = "lblVersion";
            this.radStatusStrip1.SetSpring(this.lblVersion, false);
            this.lblVersion.Text = "Version:";
            this.lblVersion.TextWrap = true;
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.radStatusStrip1.SetSpring(this.commandBarSeparator1, false);
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // lblProprietaire
            // 
            this.lblProprietaire.Name = "lblProprietaire";
            this.radStatusStrip1.SetSpring(this.lblProprietaire, false);
            this.lblProprietaire.Text = "Société Exemple - Ville Exemple";
            this.lblProprietaire.TextWrap = true;
            // 
            // FenPrincipale
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 355);
            this.Controls.Add(this.radStatusStrip1);
            this.Controls.Add(this.panelNouvelleVersion);
            this.Controls.Add(this.menuApplication);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FenPrincipale";
            this.Text = "Simulateur pour personnes physiques";
            this.Load += new System.EventHandler(this.FenPrincipale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNouvelleVersion)).EndInit();
            this.panelNouvelleVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTelecharger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadMenu menuApplication;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem menuGeneralParametresGlobaux;
        private Telerik.WinControls.UI.RadMenuItem menuGeneralTauxDNA;
        private Telerik.WinControls.UI.RadMenuItem menuGeneralQuitter;
        private Telerik.WinControls.UI.RadMenuItem menuDossiers;
        private Telerik.WinControls.UI.RadMenuItem menuSimulations;
        private Telerik.WinControls.UI.RadPanel panelNouvelleVersion;
        private Telerik.WinControls.UI.RadButton btnTelecharger;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblVersion;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadLabelElement lblProprietaire;
    }
}
