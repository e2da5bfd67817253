namespace SimulateurPP.Fenetres.Simulation
{
    partial class FenSimulation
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
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.components = new System.ComponentModel.Container();
            this.lblDossier = new Telerik.WinControls.UI.RadLabel();
            this.lblCotisationType = new Telerik.WinControls.UI.RadLabel();
            this.lblAnnee = new Telerik.WinControls.UI.RadLabel();
            this.lblPeriodeDuree = new Telerik.WinControls.UI.RadLabel();
            this.lblBenefice = new Telerik.WinControls.UI.RadLabel();
            this.lblAmortissements = new Telerik.WinControls.UI.RadLabel();
            this.lblInvestissementDeductions = new Telerik.WinControls.UI.RadLabel();
            this.lblVariationStock = new Telerik.WinControls.UI.RadLabel();
            this.lblPretHypothecaireInterets = new Telerik.WinControls.UI.RadLabel();
            this.lblImpotAPayer = new Telerik.WinControls.UI.RadLabel();
            this.lblImpotPaye = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPayeTR1 = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPayeTR2 = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPayeTR3 = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPayeTR4 = new Telerik.WinControls.UI.RadLabel();
            this.lblDNA = new Telerik.WinControls.UI.RadLabel();
            this.lblRevenuAnnuel = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocCalcule = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPaye = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocSolde = new Telerik.WinControls.UI.RadLabel();
            this.lblImpotSolde = new Telerik.WinControls.UI.RadLabel();
            this.lblDepenses = new Telerik.WinControls.UI.RadLabel();
            this.lblDNAValeur = new Telerik.WinControls.UI.RadLabel();
            this.lblRevenuAnnuelValeur = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocCalculeValeur = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocPayeValeur = new Telerik.WinControls.UI.RadLabel();
            this.lblCotiSocSoldeValeur = new Telerik.WinControls.UI.RadLabel();
            this.lblImpotSoldeValeur = new Telerik.WinControls.UI.RadLabel();
            this.ddlDossier = new Telerik.WinControls.UI.RadDropDownList();
            this.ddlCotisationType = new Telerik.WinControls.UI.RadDropDownList();
            this.txtAnnee = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtPeriodeDuree = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtBenefice = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtAmortissements = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtInvestissementDeductions = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtVariationStock = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtPretHypothecaireInterets = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtImpotAPayer = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtImpotPaye = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtCotiSocPayeTR1 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtCotiSocPayeTR2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtCotiSocPayeTR3 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtCotiSocPayeTR4 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.gvDepenses = new Telerik.WinControls.UI.RadGridView();
            this.btnDepenseAjouter = new Telerik.WinControls.UI.RadButton();
            this.btnDepenseModifier = new Telerik.WinControls.UI.RadButton();
            this.btnEnregistrer = new Telerik.WinControls.UI.RadButton();
            this.btnFermer = new Telerik.WinControls.UI.RadButton();
            this.bsSimulation = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDossier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotisationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnnee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodeDuree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBenefice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmortissements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInvestissementDeductions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVariationStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPretHypothecaireInterets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotAPayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotPaye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDNA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevenuAnnuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocCalcule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPaye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocSolde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotSolde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDNAValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevenuAnnuelValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocCalculeValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocSoldeValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotSoldeValeur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDossier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCotisationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnnee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodeDuree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBenefice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmortissements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvestissementDeductions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariationStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPretHypothecaireInterets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpotAPayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpotPaye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepenses.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepenseAjouter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepenseModifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSimulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlDossier
            // 
            this.ddlDossier.DisplayMember = "Nom";
            this.ddlDossier.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlDossier.Location = new System.Drawing.Point(200, 11);
            this.ddlDossier.Name = "ddlDossier";
            this.ddlDossier.Size = new System.Drawing.Size(478, 20);
            this.ddlDossier.TabIndex = 1;
            this.ddlDossier.ValueMember = "ID";
            // 
            // ddlCotisationType
            // 
            this.ddlCotisationType.DisplayMember = "NomFR";
            this.ddlCotisationType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCotisationType.Location = new System.Drawing.Point(200, 37);
            this.ddlCotisationType.Name = "ddlCotisationType";
            this.ddlCotisationType.Size = new System.Drawing.Size(478, 20);
            this.ddlCotisationType.TabIndex = 2;
            this.ddlCotisationType.ValueMember = "ID";
            // 
            // txtAnnee
            // 
            this.txtAnnee.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAnnee.Location = new System.Drawing.Point(200, 63);
            this.txtAnnee.Mask = "F0";
            this.txtAnnee.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtAnnee.Name = "txtAnnee";
            this.txtAnnee.Size = new System.Drawing.Size(120, 20);
            this.txtAnnee.TabIndex = 3;
            this.txtAnnee.Text = "0";
            this.txtAnnee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnnee.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtPeriodeDuree
            // 
            this.txtPeriodeDuree.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtPeriodeDuree.Location = new System.Drawing.Point(200, 89);
            this.txtPeriodeDuree.Mask = "F0";
            this.txtPeriodeDuree.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtPeriodeDuree.Name = "txtPeriodeDuree";
            this.txtPeriodeDuree.Size = new System.Drawing.Size(120, 20);
            this.txtPeriodeDuree.TabIndex = 4;
            this.txtPeriodeDuree.Text = "0";
            this.txtPeriodeDuree.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeriodeDuree.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtBenefice
            // 
            this.txtBenefice.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtBenefice.Location = new System.Drawing.Point(200, 115);
            this.txtBenefice.Mask = "F2";
            this.txtBenefice.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtBenefice.Name = "txtBenefice";
            this.txtBenefice.Size = new System.Drawing.Size(120, 20);
            this.txtBenefice.TabIndex = 5;
            this.txtBenefice.Text = "0.00";
            this.txtBenefice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBenefice.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtAmortissements
            // 
            this.txtAmortissements.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtAmortissements.Location = new System.Drawing.Point(200, 141);
            this.txtAmortissements.Mask = "F2";
            this.txtAmortissements.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtAmortissements.Name = "txtAmortissements";
            this.txtAmortissements.Size = new System.Drawing.Size(120, 20);
            this.txtAmortissements.TabIndex = 6;
            this.txtAmortissements.Text = "0.00";
            this.txtAmortissements.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmortissements.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtInvestissementDeductions
            // 
            this.txtInvestissementDeductions.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtInvestissementDeductions.Location = new System.Drawing.Point(200, 167);
            this.txtInvestissementDeductions.Mask = "F2";
            this.txtInvestissementDeductions.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtInvestissementDeductions.Name = "txtInvestissementDeductions";
            this.txtInvestissementDeductions.Size = new System.Drawing.Size(120, 20);
            this.txtInvestissementDeductions.TabIndex = 7;
            this.txtInvestissementDeductions.Text = "0.00";
            this.txtInvestissementDeductions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInvestissementDeductions.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtVariationStock
            // 
            this.txtVariationStock.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtVariationStock.Location = new System.Drawing.Point(200, 193);
            this.txtVariationStock.Mask = "F2";
            this.txtVariationStock.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtVariationStock.Name = "txtVariationStock";
            this.txtVariationStock.Size = new System.Drawing.Size(120, 20);
            this.txtVariationStock.TabIndex = 8;
            this.txtVariationStock.Text = "0.00";
            this.txtVariationStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVariationStock.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtPretHypothecaireInterets
            // 
            this.txtPretHypothecaireInterets.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtPretHypothecaireInterets.Location = new System.Drawing.Point(200, 219);
            this.txtPretHypothecaireInterets.Mask = "F2";
            this.txtPretHypothecaireInterets.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtPretHypothecaireInterets.Name = "txtPretHypothecaireInterets";
            this.txtPretHypothecaireInterets.Size = new System.Drawing.Size(120, 20);
            this.txtPretHypothecaireInterets.TabIndex = 9;
            this.txtPretHypothecaireInterets.Text = "0.00";
            this.txtPretHypothecaireInterets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPretHypothecaireInterets.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtImpotAPayer
            // 
            this.txtImpotAPayer.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtImpotAPayer.Location = new System.Drawing.Point(200, 245);
            this.txtImpotAPayer.Mask = "F2";
            this.txtImpotAPayer.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtImpotAPayer.Name = "txtImpotAPayer";
            this.txtImpotAPayer.Size = new System.Drawing.Size(120, 20);
            this.txtImpotAPayer.TabIndex = 10;
            this.txtImpotAPayer.Text = "0.00";
            this.txtImpotAPayer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtImpotAPayer.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtImpotPaye
            // 
            this.txtImpotPaye.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtImpotPaye.Location = new System.Drawing.Point(200, 271);
            this.txtImpotPaye.Mask = "F2";
            this.txtImpotPaye.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtImpotPaye.Name = "txtImpotPaye";
            this.txtImpotPaye.Size = new System.Drawing.Size(120, 20);
            this.txtImpotPaye.TabIndex = 11;
            this.txtImpotPaye.Text = "0.00";
            this.txtImpotPaye.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtImpotPaye.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtCotiSocPayeTR1
            // 
            this.txtCotiSocPayeTR1.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtCotiSocPayeTR1.Location = new System.Drawing.Point(548, 63);
            this.txtCotiSocPayeTR1.Mask = "F2";
            this.txtCotiSocPayeTR1.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtCotiSocPayeTR1.Name = "txtCotiSocPayeTR1";
            this.txtCotiSocPayeTR1.Size = new System.Drawing.Size(120, 20);
            this.txtCotiSocPayeTR1.TabIndex = 12;
            this.txtCotiSocPayeTR1.Text = "0.00";
            this.txtCotiSocPayeTR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCotiSocPayeTR1.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtCotiSocPayeTR2
            // 
            this.txtCotiSocPayeTR2.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtCotiSocPayeTR2.Location = new System.Drawing.Point(548, 89);
            this.txtCotiSocPayeTR2.Mask = "F2";
            this.txtCotiSocPayeTR2.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtCotiSocPayeTR2.Name = "txtCotiSocPayeTR2";
            this.txtCotiSocPayeTR2.Size = new System.Drawing.Size(120, 20);
            this.txtCotiSocPayeTR2.TabIndex = 13;
            this.txtCotiSocPayeTR2.Text = "0.00";
            this.txtCotiSocPayeTR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCotiSocPayeTR2.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtCotiSocPayeTR3
            // 
            this.txtCotiSocPayeTR3.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtCotiSocPayeTR3.Location = new System.Drawing.Point(548, 115);
            this.txtCotiSocPayeTR3.Mask = "F2";
            this.txtCotiSocPayeTR3.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtCotiSocPayeTR3.Name = "txtCotiSocPayeTR3";
            this.txtCotiSocPayeTR3.Size = new System.Drawing.Size(120, 20);
            this.txtCotiSocPayeTR3.TabIndex = 14;
            this.txtCotiSocPayeTR3.Text = "0.00";
            this.txtCotiSocPayeTR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCotiSocPayeTR3.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtCotiSocPayeTR4
            // 
            this.txtCotiSocPayeTR4.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtCotiSocPayeTR4.Location = new System.Drawing.Point(548, 141);
            this.txtCotiSocPayeTR4.Mask = "F2";
            this.txtCotiSocPayeTR4.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.txtCotiSocPayeTR4.Name = "txtCotiSocPayeTR4";
            this.txtCotiSocPayeTR4.Size = new System.Drawing.Size(120, 20);
            this.txtCotiSocPayeTR4.TabIndex = 15;
            this.txtCotiSocPayeTR4.Text = "0.00";
            this.txtCotiSocPayeTR4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCotiSocPayeTR4.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblDossier
            // 
            this.lblDossier.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDossier.Location = new System.Drawing.Point(12, 13);
            this.lblDossier.Name = "lblDossier";
            this.lblDossier.TabIndex = 16;
            this.lblDossier.Text = "Dossier";
            // 
            // lblCotisationType
            // 
            this.lblCotisationType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCotisationType.Location = new System.Drawing.Point(12, 39);
            this.lblCotisationType.Name = "lblCotisationType";
            this.lblCotisationType.TabIndex = 17;
            this.lblCotisationType.Text = "Type de cotisation";
            // 
            // lblAnnee
            // 
            this.lblAnnee.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAnnee.Location = new System.Drawing.Point(12, 65);
            this.lblAnnee.Name = "lblAnnee";
            this.lblAnnee.TabIndex = 18;
            this.lblAnnee.Text = "Année";
            // 
            // lblPeriodeDuree
            // 
            this.lblPeriodeDuree.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPeriodeDuree.Location = new System.Drawing.Point(12, 91);
            this.lblPeriodeDuree.Name = "lblPeriodeDuree";
            this.lblPeriodeDuree.TabIndex = 19;
            this.lblPeriodeDuree.Text = "Durée de la période (mois)";
            // 
            // lblBenefice
            // 
            this.lblBenefice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBenefice.Location = new System.Drawing.Point(12, 117);
            this.lblBenefice.Name = "lblBenefice";
            this.lblBenefice.TabIndex = 20;
            this.lblBenefice.Text = "Bénéfice";
            // 
            // lblAmortissements
            // 
            this.lblAmortissements.Location = new System.Drawing.Point(12, 143);
            this.lblAmortissements.Name = "lblAmortissements";
            this.lblAmortissements.TabIndex = 21;
            this.lblAmortissements.Text = "Amortissements";
            // 
            // lblInvestissementDeductions
            // 
            this.lblInvestissementDeductions.Location = new System.Drawing.Point(12, 169);
            this.lblInvestissementDeductions.Name = "lblInvestissementDeductions";
            this.lblInvestissementDeductions.TabIndex = 22;
            this.lblInvestissementDeductions.Text = "Déductions pour investissement";
            // 
            // lblVariationStock
            // 
            this.lblVariationStock.Location = new System.Drawing.Point(12, 195);
            this.lblVariationStock.Name = "lblVariationStock";
            this.lblVariationStock.TabIndex = 23;
            this.lblVariationStock.Text = "Variation de stock";
            // 
            // lblPretHypothecaireInterets
            // 
            this.lblPretHypothecaireInterets.Location = new System.Drawing.Point(12, 221);
            this.lblPretHypothecaireInterets.Name = "lblPretHypothecaireInterets";
            this.lblPretHypothecaireInterets.TabIndex = 24;
            this.lblPretHypothecaireInterets.Text = "Intérêts du prêt hypothécaire";
            // 
            // lblImpotAPayer
            // 
            this.lblImpotAPayer.Location = new System.Drawing.Point(12, 247);
            this.lblImpotAPayer.Name = "lblImpotAPayer";
            this.lblImpotAPayer.TabIndex = 25;
            this.lblImpotAPayer.Text = "Impôt à payer";
            // 
            // lblImpotPaye
            // 
            this.lblImpotPaye.Location = new System.Drawing.Point(12, 273);
            this.lblImpotPaye.Name = "lblImpotPaye";
            this.lblImpotPaye.TabIndex = 26;
            this.lblImpotPaye.Text = "Impôt payé";
            // 
            // lblCotiSocPayeTR1
            // 
            this.lblCotiSocPayeTR1.Location = new System.Drawing.Point(360, 65);
            this.lblCotiSocPayeTR1.Name = "lblCotiSocPayeTR1";
            this.lblCotiSocPayeTR1.TabIndex = 27;
            this.lblCotiSocPayeTR1.Text = "Cotisations payées 1er trimestre";
            // 
            // lblCotiSocPayeTR2
            // 
            this.lblCotiSocPayeTR2.Location = new System.Drawing.Point(360, 91);
            this.lblCotiSocPayeTR2.Name = "lblCotiSocPayeTR2";
            this.lblCotiSocPayeTR2.TabIndex = 28;
            this.lblCotiSocPayeTR2.Text = "Cotisations payées 2e trimestre";
            // 
            // lblCotiSocPayeTR3
            // 
            this.lblCotiSocPayeTR3.Location = new System.Drawing.Point(360, 117);
            this.lblCotiSocPayeTR3.Name = "lblCotiSocPayeTR3";
            this.lblCotiSocPayeTR3.TabIndex = 29;
            this.lblCotiSocPayeTR3.Text = "Cotisations payées 3e trimestre";
            // 
            // lblCotiSocPayeTR4
            // 
            this.lblCotiSocPayeTR4.Location = new System.Drawing.Point(360, 143);
            this.lblCotiSocPayeTR4.Name = "lblCotiSocPayeTR4";
            this.lblCotiSocPayeTR4.TabIndex = 30;
            this.lblCotiSocPayeTR4.Text = "Cotisations payées 4e trimestre";
            // 
            // lblDNA
            // 
            this.lblDNA.Location = new System.Drawing.Point(360, 177);
            this.lblDNA.Name = "lblDNA";
            this.lblDNA.TabIndex = 31;
            this.lblDNA.Text = "Dépenses non admises (DNA)";
            // 
            // lblRevenuAnnuel
            // 
            this.lblRevenuAnnuel.Location = new System.Drawing.Point(360, 197);
            this.lblRevenuAnnuel.Name = "lblRevenuAnnuel";
            this.lblRevenuAnnuel.TabIndex = 32;
            this.lblRevenuAnnuel.Text = "Revenu annuel";
            // 
            // lblCotiSocCalcule
            // 
            this.lblCotiSocCalcule.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCotiSocCalcule.Location = new System.Drawing.Point(360, 217);
            this.lblCotiSocCalcule.Name = "lblCotiSocCalcule";
            this.lblCotiSocCalcule.TabIndex = 33;
            this.lblCotiSocCalcule.Text = "Cotisations calculées";
            // 
            // lblCotiSocPaye
            // 
            this.lblCotiSocPaye.Location = new System.Drawing.Point(360, 237);
            this.lblCotiSocPaye.Name = "lblCotiSocPaye";
            this.lblCotiSocPaye.TabIndex = 34;
            this.lblCotiSocPaye.Text = "Cotisations payées";
            // 
            // lblCotiSocSolde
            // 
            this.lblCotiSocSolde.Location = new System.Drawing.Point(360, 257);
            this.lblCotiSocSolde.Name = "lblCotiSocSolde";
            this.lblCotiSocSolde.TabIndex = 35;
            this.lblCotiSocSolde.Text = "Solde des cotisations";
            // 
            // lblImpotSolde
            // 
            this.lblImpotSolde.Location = new System.Drawing.Point(360, 277);
            this.lblImpotSolde.Name = "lblImpotSolde";
            this.lblImpotSolde.TabIndex = 36;
            this.lblImpotSolde.Text = "Solde de l'impôt";
            // 
            // lblDepenses
            // 
            this.lblDepenses.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDepenses.Location = new System.Drawing.Point(12, 309);
            this.lblDepenses.Name = "lblDepenses";
            this.lblDepenses.TabIndex = 37;
            this.lblDepenses.Text = "Dépenses non admises";
            // 
            // lblDNAValeur
            // 
            this.lblDNAValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDNAValeur.Location = new System.Drawing.Point(548, 176);
            this.lblDNAValeur.Name = "lblDNAValeur";
            this.lblDNAValeur.TabIndex = 38;
            this.lblDNAValeur.Text = "---";
            // 
            // lblRevenuAnnuelValeur
            // 
            this.lblRevenuAnnuelValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRevenuAnnuelValeur.Location = new System.Drawing.Point(548, 196);
            this.lblRevenuAnnuelValeur.Name = "lblRevenuAnnuelValeur";
            this.lblRevenuAnnuelValeur.TabIndex = 39;
            this.lblRevenuAnnuelValeur.Text = "---";
            // 
            // lblCotiSocCalculeValeur
            // 
            this.lblCotiSocCalculeValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCotiSocCalculeValeur.Location = new System.Drawing.Point(548, 216);
            this.lblCotiSocCalculeValeur.Name = "lblCotiSocCalculeValeur";
            this.lblCotiSocCalculeValeur.TabIndex = 40;
            this.lblCotiSocCalculeValeur.Text = "---";
            // 
            // lblCotiSocPayeValeur
            // 
            this.lblCotiSocPayeValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCotiSocPayeValeur.Location = new System.Drawing.Point(548, 236);
            this.lblCotiSocPayeValeur.Name = "lblCotiSocPayeValeur";
            this.lblCotiSocPayeValeur.TabIndex = 41;
            this.lblCotiSocPayeValeur.Text = "---";
            // 
            // lblCotiSocSoldeValeur
            // 
            this.lblCotiSocSoldeValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCotiSocSoldeValeur.Location = new System.Drawing.Point(548, 256);
            this.lblCotiSocSoldeValeur.Name = "lblCotiSocSoldeValeur";
            this.lblCotiSocSoldeValeur.TabIndex = 42;
            this.lblCotiSocSoldeValeur.Text = "---";
            // 
            // lblImpotSoldeValeur
            // 
            this.lblImpotSoldeValeur.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblImpotSoldeValeur.Location = new System.Drawing.Point(548, 276);
            this.lblImpotSoldeValeur.Name = "lblImpotSoldeValeur";
            this.lblImpotSoldeValeur.TabIndex = 43;
            this.lblImpotSoldeValeur.Text = "---";
            // 
            // gvDepenses
            // 
            this.gvDepenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvDepenses.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvDepenses.Location = new System.Drawing.Point(12, 330);
            // 
            // 
            // 
            this.gvDepenses.MasterTemplate.AutoGenerateColumns = false;
            this.gvDepenses.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "ID";
            gridViewTextBoxColumn1.HeaderText = "ID";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "ColID";
            gridViewComboBoxColumn1.DisplayMember = "Taux";
            gridViewComboBoxColumn1.EnableExpressionEditor = false;
            gridViewComboBoxColumn1.FieldName = "TauxID";
            gridViewComboBoxColumn1.HeaderText = "Taux (%)";
            gridViewComboBoxColumn1.Name = "ColTaux";
            gridViewComboBoxColumn1.ValueMember = "ID";
            gridViewComboBoxColumn1.Width = 200;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.FieldName = "Montant";
            gridViewDecimalColumn1.HeaderText = "Montant";
            gridViewDecimalColumn1.Name = "ColMontant";
            gridViewDecimalColumn1.Width = 300;
            this.gvDepenses.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewComboBoxColumn1,
            gridViewDecimalColumn1});
            this.gvDepenses.MasterTemplate.EnableGrouping = false;
            this.gvDepenses.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvDepenses.Name = "gvDepenses";
            this.gvDepenses.ReadOnly = true;
            this.gvDepenses.ShowGroupPanel = false;
            this.gvDepenses.Size = new System.Drawing.Size(550, 150);
            this.gvDepenses.TabIndex = 44;
            this.gvDepenses.SelectionChanged += new System.EventHandler(this.gvDepenses_SelectionChanged);
            this.gvDepenses.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvDepenses_CellDoubleClick);
            // 
            // btnDepenseAjouter
            // 
            this.btnDepenseAjouter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDepenseAjouter.Location = new System.Drawing.Point(568, 330);
            this.btnDepenseAjouter.Name = "btnDepenseAjouter";
            this.btnDepenseAjouter.Size = new System.Drawing.Size(110, 24);
            this.btnDepenseAjouter.TabIndex = 45;
            this.btnDepenseAjouter.Text = "Ajouter";
            this.btnDepenseAjouter.Click += new System.EventHandler(this.btnDepenseAjouter_Click);
            // 
            // btnDepenseModifier
            // 
            this.btnDepenseModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDepenseModifier.Location = new System.Drawing.Point(568, 360);
            this.btnDepenseModifier.Name = "btnDepenseModifier";
            this.btnDepenseModifier.Size = new System.Drawing.Size(110, 24);
            this.btnDepenseModifier.TabIndex = 46;
            this.btnDepenseModifier.Text = "Modifier";
            this.btnDepenseModifier.Click += new System.EventHandler(this.btnDepenseModifier_Click);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEnregistrer.Location = new System.Drawing.Point(452, 488);
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(110, 24);
            this.btnEnregistrer.TabIndex = 47;
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.CausesValidation = false;
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.Location = new System.Drawing.Point(568, 488);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(110, 24);
            this.btnFermer.TabIndex = 48;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // bsSimulation
            // 
            this.bsSimulation.DataSource = typeof(SimulateurPP.FluentModel.Simulation);
            // 
            // FenSimulation
            // 
            this.AcceptButton = this.btnEnregistrer;
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(690, 524);
            this.Controls.Add(this.lblDossier);
            this.Controls.Add(this.lblCotisationType);
            this.Controls.Add(this.lblAnnee);
            this.Controls.Add(this.lblPeriodeDuree);
            this.Controls.Add(this.lblBenefice);
            this.Controls.Add(this.lblAmortissements);
            this.Controls.Add(this.lblInvestissementDeductions);
            this.Controls.Add(this.lblVariationStock);
            this.Controls.Add(this.lblPretHypothecaireInterets);
            this.Controls.Add(this.lblImpotAPayer);
            this.Controls.Add(this.lblImpotPaye);
            this.Controls.Add(this.lblCotiSocPayeTR1);
            this.Controls.Add(this.lblCotiSocPayeTR2);
            this.Controls.Add(this.lblCotiSocPayeTR3);
            this.Controls.Add(this.lblCotiSocPayeTR4);
            this.Controls.Add(this.lblDNA);
            this.Controls.Add(this.lblRevenuAnnuel);
            this.Controls.Add(this.lblCotiSocCalcule);
            this.Controls.Add(this.lblCotiSocPaye);
            this.Controls.Add(this.lblCotiSocSolde);
            this.Controls.Add(this.lblImpotSolde);
            this.Controls.Add(this.lblDepenses);
            this.Controls.Add(this.lblDNAValeur);
            this.Controls.Add(this.lblRevenuAnnuelValeur);
            this.Controls.Add(this.lblCotiSocCalculeValeur);
            this.Controls.Add(this.lblCotiSocPayeValeur);
            this.Controls.Add(this.lblCotiSocSoldeValeur);
            this.Controls.Add(this.lblImpotSoldeValeur);
            this.Controls.Add(this.ddlDossier);
            this.Controls.Add(this.ddlCotisationType);
            this.Controls.Add(this.txtAnnee);
            this.Controls.Add(this.txtPeriodeDuree);
            this.Controls.Add(this.txtBenefice);
            this.Controls.Add(this.txtAmortissements);
            this.Controls.Add(this.txtInvestissementDeductions);
            this.Controls.Add(this.txtVariationStock);
            this.Controls.Add(this.txtPretHypothecaireInterets);
            this.Controls.Add(this.txtImpotAPayer);
            this.Controls.Add(this.txtImpotPaye);
            this.Controls.Add(this.txtCotiSocPayeTR1);
            this.Controls.Add(this.txtCotiSocPayeTR2);
            this.Controls.Add(this.txtCotiSocPayeTR3);
            this.Controls.Add(this.txtCotiSocPayeTR4);
            this.Controls.Add(this.gvDepenses);
            this.Controls.Add(this.btnDepenseAjouter);
            this.Controls.Add(this.btnDepenseModifier);
            this.Controls.Add(this.btnEnregistrer);
            this.Controls.Add(this.btnFermer);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MinimumSize = new System.Drawing.Size(698, 554);
            this.Name = "FenSimulation";
            this.Text = "Simulation";
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDossier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotisationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAnnee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeriodeDuree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBenefice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAmortissements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInvestissementDeductions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVariationStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPretHypothecaireInterets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotAPayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotPaye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeTR4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDNA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevenuAnnuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocCalcule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPaye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocSolde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotSolde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDNAValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRevenuAnnuelValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocCalculeValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocPayeValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCotiSocSoldeValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpotSoldeValeur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDossier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCotisationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnnee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodeDuree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBenefice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmortissements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvestissementDeductions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVariationStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPretHypothecaireInterets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpotAPayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpotPaye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCotiSocPayeTR4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepenses.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepenseAjouter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepenseModifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEnregistrer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFermer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSimulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Telerik.WinControls.UI.RadLabel lblDossier;
        private Telerik.WinControls.UI.RadLabel lblCotisationType;
        private Telerik.WinControls.UI.RadLabel lblAnnee;
        private Telerik.WinControls.UI.RadLabel lblPeriodeDuree;
        private Telerik.WinControls.UI.RadLabel lblBenefice;
        private Telerik.WinControls.UI.RadLabel lblAmortissements;
        private Telerik.WinControls.UI.RadLabel lblInvestissementDeductions;
        private Telerik.WinControls.UI.RadLabel lblVariationStock;
        private Telerik.WinControls.UI.RadLabel lblPretHypothecaireInterets;
        private Telerik.WinControls.UI.RadLabel lblImpotAPayer;
        private Telerik.WinControls.UI.RadLabel lblImpotPaye;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPayeTR1;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPayeTR2;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPayeTR3;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPayeTR4;
        private Telerik.WinControls.UI.RadLabel lblDNA;
        private Telerik.WinControls.UI.RadLabel lblRevenuAnnuel;
        private Telerik.WinControls.UI.RadLabel lblCotiSocCalcule;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPaye;
        private Telerik.WinControls.UI.RadLabel lblCotiSocSolde;
        private Telerik.WinControls.UI.RadLabel lblImpotSolde;
        private Telerik.WinControls.UI.RadLabel lblDepenses;
        private Telerik.WinControls.UI.RadLabel lblDNAValeur;
        private Telerik.WinControls.UI.RadLabel lblRevenuAnnuelValeur;
        private Telerik.WinControls.UI.RadLabel lblCotiSocCalculeValeur;
        private Telerik.WinControls.UI.RadLabel lblCotiSocPayeValeur;
        private Telerik.WinControls.UI.RadLabel lblCotiSocSoldeValeur;
        private Telerik.WinControls.UI.RadLabel lblImpotSoldeValeur;
        private Telerik.WinControls.UI.RadDropDownList ddlDossier;
        private Telerik.WinControls.UI.RadDropDownList ddlCotisationType;
        private Telerik.WinControls.UI.RadMaskedEditBox txtAnnee;
        private Telerik.WinControls.UI.RadMaskedEditBox txtPeriodeDuree;
        private Telerik.WinControls.UI.RadMaskedEditBox txtBenefice;
        private Telerik.WinControls.UI.RadMaskedEditBox txtAmortissements;
        private Telerik.WinControls.UI.RadMaskedEditBox txtInvestissementDeductions;
        private Telerik.WinControls.UI.RadMaskedEditBox txtVariationStock;
        private Telerik.WinControls.UI.RadMaskedEditBox txtPretHypothecaireInterets;
        private Telerik.WinControls.UI.RadMaskedEditBox txtImpotAPayer;
        private Telerik.WinControls.UI.RadMaskedEditBox txtImpotPaye;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCotiSocPayeTR1;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCotiSocPayeTR2;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCotiSocPayeTR3;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCotiSocPayeTR4;
        private Telerik.WinControls.UI.RadGridView gvDepenses;
        private Telerik.WinControls.UI.RadButton btnDepenseAjouter;
        private Telerik.WinControls.UI.RadButton btnDepenseModifier;
        private Telerik.WinControls.UI.RadButton btnEnregistrer;
        private Telerik.WinControls.UI.RadButton btnFermer;
        private System.Windows.Forms.BindingSource bsSimulation;
    }
}
