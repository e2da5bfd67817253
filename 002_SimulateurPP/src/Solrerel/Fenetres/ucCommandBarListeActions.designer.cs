namespace Solrerel.Fenetres
{
    partial class ucCommandBarListeActions
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdbarBoutons = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripBoutons = new Telerik.WinControls.UI.CommandBarStripElement();
            this.cmdRecharger = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdConsulter = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdAjouter = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdModifier = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdDupliquer = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdSupprimer = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdTraitement1 = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdTraitement2 = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.cmdExportXLS = new Telerik.WinControls.UI.CommandBarButton();
            this.cmdImprimer = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            ((System.ComponentModel.ISupportInitialize)(this.cmdbarBoutons)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdbarBoutons
            // 
            this.cmdbarBoutons.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmdbarBoutons.Location = new System.Drawing.Point(0, 0);
            this.cmdbarBoutons.Name = "cmdbarBoutons";
            this.cmdbarBoutons.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1,
            this.commandBarRowElement2});
            this.cmdbarBoutons.Size = new System.Drawing.Size(762, 111);
            this.cmdbarBoutons.TabIndex = 0;
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Name = "commandBarRowElement1";
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripBoutons});
            // 
            // commandBarStripBoutons
            // 
            this.commandBarStripBoutons.DisplayName = "commandBarStripElement2";
            this.commandBarStripBoutons.EnableDragging = false;
            this.commandBarStripBoutons.Grip.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.commandBarStripBoutons.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.cmdRecharger,
            this.cmdConsulter,
            this.cmdAjouter,
            this.cmdModifier,
            this.cmdDupliquer,
            this.cmdSupprimer,
            this.commandBarSeparator1,
            this.cmdTraitement1,
            this.cmdTraitement2,
            this.commandBarSeparator2,
            this.cmdExportXLS,
            this.cmdImprimer});
            this.commandBarStripBoutons.Name = "commandBarStripElement2";
            this.commandBarStripBoutons.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripBoutons.GetChildAt(0))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripBoutons.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // cmdRecharger
            // 
            this.cmdRecharger.AccessibleDescription = "Recharger les données";
            this.cmdRecharger.AccessibleName = "Recharger les données";
            this.cmdRecharger.DisplayName = "commandBarButton1";
            this.cmdRecharger.DrawText = true;
            this.cmdRecharger.Image = global::SimulateurPP.Properties.Resources.table_refresh_32;
            this.cmdRecharger.Name = "cmdRecharger";
            this.cmdRecharger.ShowHorizontalLine = false;
            this.cmdRecharger.Text = "Recharger";
            this.cmdRecharger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdRecharger.ToolTipText = "Recharger les données (F5)";
            this.cmdRecharger.Click += new System.EventHandler(this.cmdRecharger_Click);
            // 
            // cmdConsulter
            // 
            this.cmdConsulter.DisplayName = "Consulter";
            this.cmdConsulter.DrawImage = true;
            this.cmdConsulter.DrawText = true;
            this.cmdConsulter.Image = global::SimulateurPP.Properties.Resources.magnifier_32;
            this.cmdConsulter.Name = "cmdConsulter";
            this.cmdConsulter.Text = "Consulter";
            this.cmdConsulter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdConsulter.ToolTipText = "Consulter l\'élément sélectionné (F3)";
            this.cmdConsulter.Click += new System.EventHandler(this.cmdConsulter_Click);
            // 
            // cmdAjouter
            // 
            this.cmdAjouter.DisplayName = "Ajouter";
            this.cmdAjouter.DrawText = true;
            this.cmdAjouter.Image = global::SimulateurPP.Properties.Resources.Action_edit_add_icon32;
            this.cmdAjouter.Name = "cmdAjouter";
            this.cmdAjouter.Text = "Ajouter";
            this.cmdAjouter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdAjouter.ToolTipText = "Ajouter un nouvel élément (F2)";
            this.cmdAjouter.Click += new System.EventHandler(this.cmdAjouter_Click);
            // 
            // cmdModifier
            // 
            this.cmdModifier.DisplayName = "Modifier";
            this.cmdModifier.DrawText = true;
            this.cmdModifier.Image = global::SimulateurPP.Properties.Resources.Actions_document_edit_icon32;
            this.cmdModifier.Name = "cmdModifier";
            this.cmdModifier.Text = "Modifier";
            this.cmdModifier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdModifier.ToolTipText = "Modifier l\'élément sélectionné (F4)";
            this.cmdModifier.Click += new System.EventHandler(this.cmdModifier_Click);
            // 
            // cmdDupliquer
            // 
            this.cmdDupliquer.DisplayName = "Dupliquer";
            this.cmdDupliquer.DrawText = true;
            this.cmdDupliquer.Image = global::SimulateurPP.Properties.Resources.Actions_edit_copy_32;
            this.cmdDupliquer.Name = "cmdDupliquer";
            this.cmdDupliquer.Text = "Dupliquer";
            this.cmdDupliquer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdDupliquer.ToolTipText = "Dupliquer l\'élément sélectionné (F6)";
            this.cmdDupliquer.Click += new System.EventHandler(this.cmdDupliquer_Click);
            // 
            // cmdSupprimer
            // 
            this.cmdSupprimer.DisplayName = "Supprimer";
            this.cmdSupprimer.DrawText = true;
            this.cmdSupprimer.Image = global::SimulateurPP.Properties.Resources.Actions_edit_delete_icon32;
            this.cmdSupprimer.Name = "cmdSupprimer";
            this.cmdSupprimer.Text = "Supprimer";
            this.cmdSupprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSupprimer.ToolTipText = "Supprimer DEFINITIVEMENT l\'élément sélectionné (F8)";
            this.cmdSupprimer.Click += new System.EventHandler(this.cmdSupprimer_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // cmdTraitement1
            // 
            this.cmdTraitement1.DisplayName = "commandBarButton1";
            this.cmdTraitement1.DrawText = true;
            this.cmdTraitement1.Image = global::SimulateurPP.Properties.Resources.cog_32;
            this.cmdTraitement1.Name = "cmdTraitement1";
            this.cmdTraitement1.Text = "commandBarButton1";
            this.cmdTraitement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdTraitement1.Click += new System.EventHandler(this.cmdTraitement1_Click);
            // 
            // cmdTraitement2
            // 
            this.cmdTraitement2.DisplayName = "commandBarButton1";
            this.cmdTraitement2.DrawText = true;
            this.cmdTraitement2.Image = global::SimulateurPP.Properties.Resources.cog_32;
            this.cmdTraitement2.Name = "cmdTraitement2";
            this.cmdTraitement2.Text = "commandBarButton2";
            this.cmdTraitement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdTraitement2.VisibleInStrip = false;
            this.cmdTraitement2.Click += new System.EventHandler(this.cmdTraitement2_Click);
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.DisplayName = "commandBarSeparator2";
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            // 
            // cmdExportXLS
            // 
            this.cmdExportXLS.DisplayName = "commandBarButton1";
            this.cmdExportXLS.DrawImage = true;
            this.cmdExportXLS.DrawText = true;
            this.cmdExportXLS.Image = global::SimulateurPP.Properties.Resources.export_excel_32;
            this.cmdExportXLS.Name = "cmdExportXLS";
            this.cmdExportXLS.Text = "Export XLS";
            this.cmdExportXLS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdExportXLS.ToolTipText = "Exporter les résultats (F12)";
            this.cmdExportXLS.Click += new System.EventHandler(this.cmdExportXLS_Click);
            // 
            // cmdImprimer
            // 
            this.cmdImprimer.DisplayName = "commandBarButton1";
            this.cmdImprimer.DrawText = true;
            this.cmdImprimer.Image = global::SimulateurPP.Properties.Resources.printer_32;
            this.cmdImprimer.Name = "cmdImprimer";
            this.cmdImprimer.Text = "Imprimer";
            this.cmdImprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdImprimer.Click += new System.EventHandler(this.cmdImprimer_Click);
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement2.Name = "commandBarRowElement2";
            // 
            // ucCommandBarListeActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdbarBoutons);
            this.Name = "ucCommandBarListeActions";
            this.Size = new System.Drawing.Size(762, 56);
            ((System.ComponentModel.ISupportInitialize)(this.cmdbarBoutons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        public Telerik.WinControls.UI.RadCommandBar cmdbarBoutons;
        public Telerik.WinControls.UI.CommandBarStripElement commandBarStripBoutons;
        public Telerik.WinControls.UI.CommandBarButton cmdAjouter;
        public Telerik.WinControls.UI.CommandBarButton cmdModifier;
        public Telerik.WinControls.UI.CommandBarButton cmdDupliquer;
        public Telerik.WinControls.UI.CommandBarButton cmdSupprimer;
        public Telerik.WinControls.UI.CommandBarButton cmdRecharger;
        public Telerik.WinControls.UI.CommandBarButton cmdConsulter;
        public Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        public Telerik.WinControls.UI.CommandBarButton cmdTraitement1;
        public Telerik.WinControls.UI.CommandBarButton cmdTraitement2;
        public Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        public Telerik.WinControls.UI.CommandBarButton cmdExportXLS;
        public Telerik.WinControls.UI.CommandBarButton cmdImprimer;
    }
}
