namespace SimulateurPP.Fenetres.Simulation
{
    partial class FenSimulationRecherche
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.menu = new Solrerel.Fenetres.ucCommandBarListeActions();
            this.lblGridInfo = new Telerik.WinControls.UI.RadLabel();
            this.gvSimulations = new Telerik.WinControls.UI.RadGridView();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimulations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimulations.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.BoutonAjouterVisible = true;
            this.menu.BoutonConsulterVisible = false;
            this.menu.BoutonDupliquerVisible = false;
            this.menu.BoutonExportXLSVisible = true;
            this.menu.BoutonImprimerVisible = false;
            this.menu.BoutonModifierVisible = true;
            this.menu.BoutonRechargerVisible = true;
            this.menu.BoutonSupprimerVisible = false;
            this.menu.BoutonTraitement1Visible = false;
            this.menu.BoutonTraitement2Visible = false;
            this.menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.menu.Name = "menu";
            this.menu.OverflowButtonVisible = false;
            this.menu.Separateur1Visible = true;
            this.menu.Separateur2Visible = false;
            this.menu.Size = new System.Drawing.Size(910, 65);
            this.menu.TabIndex = 0;
            this.menu.ClickBoutonAjouter += new System.EventHandler(this.menu_ClickBoutonAjouter);
            this.menu.ClickBoutonModifier += new System.EventHandler(this.menu_ClickBoutonModifier);
            this.menu.ClickBoutonRecharger += new System.EventHandler(this.menu_ClickBoutonRecharger);
            this.menu.ClickBoutonExportXLS += new System.EventHandler(this.menu_ClickBoutonExportXLS);
            // 
            // lblGridInfo
            // 
            this.lblGridInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGridInfo.Location = new System.Drawing.Point(12, 428);
            this.lblGridInfo.Name = "lblGridInfo";
            this.lblGridInfo.Size = new System.Drawing.Size(20, 18);
            this.lblGridInfo.TabIndex = 15;
            this.lblGridInfo.Text = "---";
            // 
            // gvSimulations
            // 
            this.gvSimulations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvSimulations.AutoSizeRows = true;
            this.gvSimulations.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gvSimulations.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvSimulations.ForeColor = System.Drawing.Color.Black;
            this.gvSimulations.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvSimulations.Location = new System.Drawing.Point(12, 62);
            // 
            // 
            // 
            this.gvSimulations.MasterTemplate.AutoGenerateColumns = false;
            this.gvSimulations.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "ID";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ColID";
            gridViewComboBoxColumn1.DisplayMember = "Nom";
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "DossierID";
            gridViewComboBoxColumn1.HeaderText = "Dossier";
            gridViewComboBoxColumn1.Name = "ColDossier";
            gridViewComboBoxColumn1.ValueMember = "ID";
            gridViewComboBoxColumn1.Width = 300;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "Annee";
            gridViewTextBoxColumn2.HeaderText = "Année";
            gridViewTextBoxColumn2.Name = "ColAnnee";
            gridViewTextBoxColumn2.Width = 80;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "PeriodeDuree";
            gridViewTextBoxColumn3.HeaderText = "Mois";
            gridViewTextBoxColumn3.Name = "ColPeriodeDuree";
            gridViewTextBoxColumn3.Width = 60;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "Benefice";
            gridViewDecimalColumn1.HeaderText = "Bénéfice";
            gridViewDecimalColumn1.Name = "ColBenefice";
            gridViewDecimalColumn1.Width = 150;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.FieldName = "CotiSocCalcule";
            gridViewDecimalColumn2.HeaderText = "Cotisations calculées";
            gridViewDecimalColumn2.Name = "ColCotiSocCalcule";
            gridViewDecimalColumn2.Width = 150;
            gridViewDecimalColumn3.EnableExpressionEditor = false;
            gridViewDecimalColumn3.FieldName = "CotiSocPaye";
            gridViewDecimalColumn3.HeaderText = "Cotisations payées";
            gridViewDecimalColumn3.Name = "ColCotiSocPaye";
            gridViewDecimalColumn3.Width = 150;
            this.gvSimulations.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3});
            this.gvSimulations.MasterTemplate.EnableFiltering = true;
            this.gvSimulations.MasterTemplate.EnableGrouping = false;
            this.gvSimulations.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvSimulations.Name = "gvSimulations";
            this.gvSimulations.ReadOnly = true;
            this.gvSimulations.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gvSimulations.ShowGroupPanel = false;
            this.gvSimulations.Size = new System.Drawing.Size(886, 360);
            this.gvSimulations.TabIndex = 13;
            this.gvSimulations.SelectionChanged += new System.EventHandler(this.gvSimulations_SelectionChanged);
            this.gvSimulations.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvSimulations_CellDoubleClick);
            this.gvSimulations.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.gvSimulations_DataBindingComplete);
            this.gvSimulations.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvSimulations_FilterChanged);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(788, 428);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 14;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // FenSimulationRecherche
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(910, 464);
            this.Controls.Add(this.lblGridInfo);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.gvSimulations);
            this.Controls.Add(this.menu);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FenSimulationRecherche";
            this.Text = "Simulations";
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimulations.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSimulations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Solrerel.Fenetres.ucCommandBarListeActions menu;
        private Telerik.WinControls.UI.RadLabel lblGridInfo;
        private Telerik.WinControls.UI.RadGridView gvSimulations;
        private Telerik.WinControls.UI.RadButton btnFermer;
    }
}
