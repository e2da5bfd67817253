namespace SimulateurPP.Fenetres
{
    partial class FenApplicationUpdate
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
            this.lblVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblDerniereVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblFichier = new Telerik.WinControls.UI.RadLabel();
            this.btnTelecharger = new Telerik.WinControls.UI.RadButton();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version installée:";
            // 
            // lblDerniereVersion
            // 
            this.lblDerniereVersion.Location = new System.Drawing.Point(12, 36);
            this.lblDerniereVersion.Name = "lblDerniereVersion";
            this.lblDerniereVersion.Text = "Dernière version:";
            // 
            // lblFichier
            // 
            this.lblFichier.AutoSize = false;
            this.lblFichier.Location = new System.Drawing.Point(12, 60);
            this.lblFichier.Name = "lblFichier";
            this.lblFichier.Size = new System.Drawing.Size(456, 36);
            this.lblFichier.Text = "";
            // 
            // btnTelecharger
            // 
            this.btnTelecharger.Location = new System.Drawing.Point(242, 104);
            this.btnTelecharger.Name = "btnTelecharger";
            this.btnTelecharger.Size = new System.Drawing.Size(110, 24);
            this.btnTelecharger.Text = "Télécharger";
            this.btnTelecharger.Click += new System.EventHandler(this.btnTelecharger_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(358, 104);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // FenApplicationUpdate
            // 
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(480, 140);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDerniereVersion);
            this.Controls.Add(this.lblFichier);
            this.Controls.Add(this.btnTelecharger);
            this.Controls.Add(this.btnFermer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FenApplicationUpdate";
            this.Text = "Nouvelle version";
            this.Load += new System.EventHandler(this.onLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadLabel lblVersion;
        private Telerik.WinControls.UI.RadLabel lblDerniereVersion;
        private Telerik.WinControls.UI.RadLabel lblFichier;
        private Telerik.WinControls.UI.RadButton btnTelecharger;
        private Telerik.WinControls.UI.RadButton btnFermer;
    }
}
