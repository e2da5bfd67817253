namespace SimulateurPP.Fenetres.General
{
    partial class FenTauxDNA
    {
        private System.ComponentModel.IContainer components;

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

        #region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnEnregistrer = new Telerik.WinControls.UI.RadButton();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.chkActif = new Telerik.WinControls.UI.RadCheckBox();
            this.txtTaux = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.bsTaux = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnregistrer.Location = new System.Drawing.Point(82, 55);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(110, 24);
            this.btnEnregistrer.TabIndex = 42;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.CausesValidation = false;
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(198, 55);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 43;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // chkActif
            // 
            this.chkActif.Location = new System.Drawing.Point(251, 12);
            this.chkActif.Name = "chkActif";
            this.chkActif.Size = new System.Drawing.Size(43, 18);
            this.chkActif.TabIndex = 40;
            this.chkActif.Text = "Actif";
            // 
            // txtTaux
            // 
            this.txtTaux.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtTaux.Location = new System.Drawing.Point(77, 10);
            this.txtTaux.Mask = "F2";
            this.txtTaux.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtTaux.Name = "txtTaux";
            this.txtTaux.Size = new System.Drawing.Size(125, 20);
            this.txtTaux.TabIndex = 38;
            this.txtTaux.TabStop = false;
            this.txtTaux.Text = "0.00";
            this.txtTaux.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.txtTaux.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTaux_KeyDown);
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(12, 12);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(32, 18);
            this.radLabel3.TabIndex = 39;
            this.radLabel3.Text = "Taux";
            // 
            // bsTaux
            // 
            this.bsTaux.DataSource = typeof(SimulateurPP.FluentModel.DepenseNonAdmiseTaux);
            // 
            // FenTauxDNA
            // 
            this.AcceptButton = this.btnEnregistrer;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(320, 91);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.chkActif);
            this.Controls.Add(this.txtTaux);
            this.Controls.Add(this.radLabel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(330, 125);
            this.Name = "FenTauxDNA";
            this.Text = "Taux de dépense non admise";
            this.Load += new System.EventHandler(this.onLoad);
            this.Shown += new System.EventHandler(this.FenTauxDNA_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaux)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaux)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Telerik.WinControls.UI.RadButton btnEnregistrer;
        private Telerik.WinControls.UI.RadButton btnFermer;
        private Telerik.WinControls.UI.RadCheckBox chkActif;
        private Telerik.WinControls.UI.RadMaskedEditBox txtTaux;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private System.Windows.Forms.BindingSource bsTaux;
    }
}
