namespace SimulateurPP.Fenetres.Dossier
{
    partial class FenDossier
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadDropDownList ddlCotisationType;
        private Telerik.WinControls.UI.RadLabel lblCategorie;
        private Telerik.WinControls.UI.RadLabel lblNomNL;
        private Telerik.WinControls.UI.RadCheckBox chkActif;
        private Telerik.WinControls.UI.RadTextBox txtNom;
        private Telerik.WinControls.UI.RadButton btnEnregistrer;
        private Telerik.WinControls.UI.RadButton btnFermer;
        private System.Windows.Forms.BindingSource bsDossier;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Le contexte de la fenêtre est libéré avec elle
            if (disposing)
                _Contexte?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ddlCotisationType = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCategorie = new Telerik.WinControls.UI.RadLabel();
            this.lblNomNL = new Telerik.WinControls.UI.RadLabel();
            this.chkActif = new Telerik.WinControls.UI.RadCheckBox();
            this.txtNom = new Telerik.WinControls.UI.RadTextBox();
            this.btnEnregistrer = new Telerik.WinControls.UI.RadButton();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.bsDossier = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCotisationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNomNL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDossier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlCotisationType
            // 
            this.ddlCotisationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlCotisationType.DisplayMember = "NomFR";
            this.ddlCotisationType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCotisationType.Location = new System.Drawing.Point(128, 37);
            this.ddlCotisationType.Name = "ddlCotisationType";
            this.ddlCotisationType.Size = new System.Drawing.Size(379, 20);
            this.ddlCotisationType.TabIndex = 25;
            this.ddlCotisationType.ValueMember = "ID";
            // 
            // lblCategorie
            // 
            this.lblCategorie.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCategorie.Location = new System.Drawing.Point(12, 37);
            this.lblCategorie.Name = "lblCategorie";
            this.lblCategorie.Size = new System.Drawing.Size(104, 18);
            this.lblCategorie.TabIndex = 28;
            this.lblCategorie.Text = "Type de cotisation";
            // 
            // lblNomNL
            // 
            this.lblNomNL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNomNL.Location = new System.Drawing.Point(12, 12);
            this.lblNomNL.Name = "lblNomNL";
            this.lblNomNL.Size = new System.Drawing.Size(32, 18);
            this.lblNomNL.TabIndex = 29;
            this.lblNomNL.Text = "Nom";
            // 
            // chkActif
            // 
            this.chkActif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActif.Location = new System.Drawing.Point(532, 12);
            this.chkActif.Name = "chkActif";
            this.chkActif.Size = new System.Drawing.Size(43, 18);
            this.chkActif.TabIndex = 26;
            this.chkActif.Text = "Actif";
            // 
            // txtNom
            // 
            this.txtNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNom.Location = new System.Drawing.Point(128, 11);
            this.txtNom.MaxLength = 255;
            this.txtNom.Name = "txtNom";
            this.txtNom.Size = new System.Drawing.Size(379, 20);
            this.txtNom.TabIndex = 27;
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnregistrer.Location = new System.Drawing.Point(349, 88);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(110, 24);
            this.btnEnregistrer.TabIndex = 30;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.CausesValidation = false;
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(465, 88);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 31;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // bsDossier
            // 
            this.bsDossier.DataSource = typeof(SimulateurPP.FluentModel.Dossier);
            // 
            // FenDossier
            // 
            this.AcceptButton = this.btnEnregistrer;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(587, 124);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.ddlCotisationType);
            this.Controls.Add(this.lblCategorie);
            this.Controls.Add(this.lblNomNL);
            this.Controls.Add(this.chkActif);
            this.Controls.Add(this.txtNom);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(450, 150);
            this.Name = "FenDossier";
            this.Text = "Dossier";
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCotisationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNomNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDossier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
