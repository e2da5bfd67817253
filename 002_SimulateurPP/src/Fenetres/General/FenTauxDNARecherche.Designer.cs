namespace SimulateurPP.Fenetres.General
{
    partial class FenTauxDNARecherche
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenTauxDNARecherche));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.menu = new Solrerel.Fenetres.ucCommandBarListeActions();
            this.lblGridInfo = new Telerik.WinControls.UI.RadLabel();
            this.gvTaux = new Telerik.WinControls.UI.RadGridView();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaux.MasterTemplate)).BeginInit();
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
            this.menu.BoutonTraitement1Image = ((System.Drawing.Image)(resources.GetObject("menu.BoutonTraitement1Image")));
            this.menu.BoutonTraitement1Text = "commandBarButton1";
            this.menu.BoutonTraitement1Visible = false;
            this.menu.BoutonTraitement2Image = ((System.Drawing.Image)(resources.GetObject("menu.BoutonTraitement2Image")));
            this.menu.BoutonTraitement2Text = "commandBarButton2";
            this.menu.BoutonTraitement2Visible = false;
            this.menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.menu.Name = "menu";
            this.menu.OverflowButtonVisible = false;
            this.menu.Separateur1Visible = true;
            this.menu.Separateur2Visible = false;
            this.menu.Size = new System.Drawing.Size(732, 65);
            this.menu.TabIndex = 0;
            this.menu.ClickBoutonAjouter += new System.EventHandler(this.menu_ClickBoutonAjouter);
            this.menu.ClickBoutonModifier += new System.EventHandler(this.menu_ClickBoutonModifier);
            this.menu.ClickBoutonRecharger += new System.EventHandler(this.menu_ClickBoutonRecharger);
            this.menu.ClickBoutonExportXLS += new System.EventHandler(this.menu_ClickBoutonExportXLS);
            // 
            // lblGridInfo
            // 
            this.lblGridInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGridInfo.Location = new System.Drawing.Point(12, 385);
            this.lblGridInfo.Name = "lblGridInfo";
            this.lblGridInfo.Size = new System.Drawing.Size(20, 18);
            this.lblGridInfo.TabIndex = 13;
            this.lblGridInfo.Text = "---";
            // 
            // gvTaux
            // 
            this.gvTaux.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvTaux.AutoSizeRows = true;
            this.gvTaux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gvTaux.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvTaux.ForeColor = System.Drawing.Color.Black;
            this.gvTaux.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvTaux.Location = new System.Drawing.Point(12, 62);
            // 
            // 
            // 
            this.gvTaux.MasterTemplate.AutoGenerateColumns = false;
            this.gvTaux.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "ID";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ColID";
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "Taux";
            gridViewDecimalColumn1.HeaderText = "Taux";
            gridViewDecimalColumn1.Name = "ColTaux";
            gridViewDecimalColumn1.Width = 531;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.FieldName = "Actif";
            gridViewCheckBoxColumn1.HeaderText = "Actif";
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "ColActif";
            gridViewCheckBoxColumn1.Width = 157;
            this.gvTaux.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDecimalColumn1,
            gridViewCheckBoxColumn1});
            this.gvTaux.MasterTemplate.EnableFiltering = true;
            this.gvTaux.MasterTemplate.EnableGrouping = false;
            this.gvTaux.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvTaux.Name = "gvTaux";
            this.gvTaux.ReadOnly = true;
            this.gvTaux.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gvTaux.ShowGroupPanel = false;
            this.gvTaux.Size = new System.Drawing.Size(708, 317);
            this.gvTaux.TabIndex = 12;
            this.gvTaux.SelectionChanged += new System.EventHandler(this.gvTaux_SelectionChanged);
            this.gvTaux.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvTaux_CellDoubleClick);
            this.gvTaux.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.gvTaux_DataBindingComplete);
            this.gvTaux.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gvTaux_FilterChanged);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(610, 385);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 11;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // FenTauxDNARecherche
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(732, 421);
            this.Controls.Add(this.lblGridInfo);
            this.Controls.Add(this.gvTaux);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.menu);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FenTauxDNARecherche";
            this.Text = "Taux des dépenses non admises";
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGridInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaux.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaux)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Solrerel.Fenetres.ucCommandBarListeActions menu;
        private Telerik.WinControls.UI.RadLabel lblGridInfo;
        private Telerik.WinControls.UI.RadGridView gvTaux;
        private Telerik.WinControls.UI.RadButton btnFermer;
    }
}
