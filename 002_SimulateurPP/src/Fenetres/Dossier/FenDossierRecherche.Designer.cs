namespace SimulateurPP.Fenetres.Dossier
{
    partial class FenDossierRecherche
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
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

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenDossierRecherche));
            this.gvDossiers = new Telerik.WinControls.UI.RadGridView();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.lblGridInfo = new Telerik.WinControls.UI.RadLabel();
            this.menu = new Solrerel.Fenetres.ucCommandBarListeActions();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDossiers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDossiers.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gvDossiers
            // 
            this.gvDossiers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvDossiers.AutoSizeRows = true;
            this.gvDossiers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gvDossiers.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvDossiers.ForeColor = System.Drawing.Color.Black;
            this.gvDossiers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvDossiers.Location = new System.Drawing.Point(12, 62);
            // 
            // 
            // 
            this.gvDossiers.MasterTemplate.AutoGenerateColumns = false;
            this.gvDossiers.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "ID";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.Name = "ColID";
            gridViewTextBoxColumn1.Width = 72;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "Nom";
            gridViewTextBoxColumn2.HeaderText = "Nom";
            gridViewTextBoxColumn2.Name = "ColNom";
            gridViewTextBoxColumn2.Width = 356;
            gridViewComboBoxColumn1.DisplayMember = "NomFR";
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "CotisationSocialeTypeID";
            gridViewComboBoxColumn1.HeaderText = "Type de cotisation";
            gridViewComboBoxColumn1.Name = "ColCotisationSocialeType";
            gridViewComboBoxColumn1.ValueMember = "ID";
            gridViewComboBoxColumn1.Width = 380;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.FieldName = "Actif";
            gridViewCheckBoxColumn1.HeaderText = "Actif";
            gridViewCheckBoxColumn1.MaxWidth = 60;
            gridViewCheckBoxColumn1.MinWidth = 40;
            gridViewCheckBoxColumn1.Name = "ColActif";
            gridViewCheckBoxColumn1.Width = 60;
            this.gvDossiers.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gvDossiers.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gvDossiers.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.gvDossiers.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gvDossiers.MasterTemplate.EnableFiltering = true;
            this.gvDossiers.MasterTemplate.EnableGrouping = false;
            this.gvDossiers.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvDossiers.Name = "gvDossiers";
            this.gvDossiers.ReadOnly = true;
            this.gvDossiers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gvDossiers.ShowGroupPanel = false;
            this.gvDossiers.Size = new System.Drawing.Size(886, 360);
            this.gvDossiers.TabIndex = 13;
            this.gvDossiers.SelectionChanged += new System.EventHandler(this.gvDossiers_SelectionChanged);
            this.gvDossiers.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvDossiers_CellDoubleClick);
            this.gvDossiers.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.onGridDataBindingComplete);
            this.gvDossiers.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.onGridFilterChanged);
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
            // lblGridInfo
            // 
            this.lblGridInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGridInfo.Location = new System.Drawing.Point(12, 428);
            this.lblGridInfo.Name = "lblGridInfo";
            this.lblGridInfo.Size = new System.Drawing.Size(20, 18);
            this.lblGridInfo.TabIndex = 15;
            this.lblGridInfo.Text = "---";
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
            this.menu.BoutonTraitement1Image = ((System.Drawing.Image)(resources.GetObject("menu.BoutonTraitement1Image")));
            this.menu.BoutonTraitement1Text = "Simulations";
            this.menu.BoutonTraitement1Visible = true;
            this.menu.BoutonTraitement2Image = ((System.Drawing.Image)(resources.GetObject("menu.BoutonTraitement2Image")));
            this.menu.BoutonTraitement2Text = "commandBarButton2";
            this.menu.BoutonTraitement2Visible = false;
            this.menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.menu.Name = "menu";
            this.menu.OverflowButtonVisible = false;
            this.menu.Separateur1Visible = true;
            this.menu.Separateur2Visible = true;
            this.menu.Size = new System.Drawing.Size(910, 65);
            this.menu.TabIndex = 0;
            this.menu.ClickBoutonAjouter += new System.EventHandler(this.cmdAjouter_Click);
            this.menu.ClickBoutonModifier += new System.EventHandler(this.cmdModifier_Click);
            this.menu.ClickBoutonRecharger += new System.EventHandler(this.cmdRecharger_Click);
            this.menu.ClickBoutonTraitement1 += new System.EventHandler(this.menu_ClickBoutonTraitement1);
            this.menu.ClickBoutonExportXLS += new System.EventHandler(this.cmdExportXLS_Click);
            // 
            // FenDossierRecherche
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(910, 464);
            this.Controls.Add(this.lblGridInfo);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.gvDossiers);
            this.Controls.Add(this.menu);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FenDossierRecherche";
            this.Text = "Recherche de dossiers";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDossiers.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDossiers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Solrerel.Fenetres.ucCommandBarListeActions menu;
        private Telerik.WinControls.UI.RadGridView gvDossiers;
        private Telerik.WinControls.UI.RadButton btnFermer;
        private Telerik.WinControls.UI.RadLabel lblGridInfo;
    }
}
