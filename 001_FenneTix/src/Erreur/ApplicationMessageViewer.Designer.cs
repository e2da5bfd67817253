namespace FenneTix.Erreur
{
    partial class ApplicationMessageViewer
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gvMessages = new Telerik.WinControls.UI.RadGridView();
            this.toolStripTypeSelectionDisplay = new System.Windows.Forms.ToolStrip();
            this.gvContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.menuExportXLS = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMessages
            // 
            this.gvMessages.AutoSizeRows = true;
            this.gvMessages.BackColor = System.Drawing.SystemColors.Control;
            this.gvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gvMessages.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvMessages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvMessages.Location = new System.Drawing.Point(1, 26);
            this.gvMessages.Margin = new System.Windows.Forms.Padding(10);
            // 
            // 
            // 
            this.gvMessages.MasterTemplate.AllowAddNewRow = false;
            this.gvMessages.MasterTemplate.AllowColumnChooser = false;
            this.gvMessages.MasterTemplate.AllowDeleteRow = false;
            this.gvMessages.MasterTemplate.AllowDragToGroup = false;
            this.gvMessages.MasterTemplate.AllowEditRow = false;
            this.gvMessages.MasterTemplate.AutoGenerateColumns = false;
            this.gvMessages.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewImageColumn1.AllowFiltering = false;
            gridViewImageColumn1.EnableExpressionEditor = false;
            gridViewImageColumn1.HeaderText = "T";
            gridViewImageColumn1.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            gridViewImageColumn1.Name = "Type";
            gridViewImageColumn1.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            gridViewImageColumn1.Width = 29;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "Caption";
            gridViewTextBoxColumn1.HeaderText = "Titre";
            gridViewTextBoxColumn1.Multiline = true;
            gridViewTextBoxColumn1.Name = "Titre";
            gridViewTextBoxColumn1.StretchVertically = false;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            gridViewTextBoxColumn1.Width = 76;
            gridViewTextBoxColumn1.WrapText = true;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.FieldName = "Text";
            gridViewTextBoxColumn2.HeaderText = "Texte";
            gridViewTextBoxColumn2.Multiline = true;
            gridViewTextBoxColumn2.Name = "Texte";
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            gridViewTextBoxColumn2.Width = 493;
            gridViewTextBoxColumn2.WrapText = true;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.FieldName = "TypeIndex";
            gridViewTextBoxColumn3.HeaderText = "TypeIndex";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "TypeIndex";
            gridViewTextBoxColumn3.Width = 46;
            this.gvMessages.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewImageColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.gvMessages.MasterTemplate.EnableFiltering = true;
            this.gvMessages.MasterTemplate.EnableGrouping = false;
            this.gvMessages.MasterTemplate.ShowFilteringRow = false;
            this.gvMessages.MasterTemplate.ShowHeaderCellButtons = true;
            this.gvMessages.MasterTemplate.ShowRowHeaderColumn = false;
            this.gvMessages.MasterTemplate.ShowTotals = true;
            this.gvMessages.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMessages.Name = "gvMessages";
            this.gvMessages.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.gvMessages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.gvMessages.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.gvMessages.ShowHeaderCellButtons = true;
            this.gvMessages.Size = new System.Drawing.Size(597, 245);
            this.gvMessages.TabIndex = 2;
            this.gvMessages.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.MasterTemplate_CellFormatting);
            this.gvMessages.SelectionChanged += new System.EventHandler(this.GvMessagesSelectionChanged);
            this.gvMessages.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.gvMessages_ContextMenuOpening);
            // 
            // toolStripTypeSelectionDisplay
            // 
            this.toolStripTypeSelectionDisplay.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStripTypeSelectionDisplay.Location = new System.Drawing.Point(1, 1);
            this.toolStripTypeSelectionDisplay.Name = "toolStripTypeSelectionDisplay";
            this.toolStripTypeSelectionDisplay.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.toolStripTypeSelectionDisplay.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripTypeSelectionDisplay.Size = new System.Drawing.Size(597, 25);
            this.toolStripTypeSelectionDisplay.TabIndex = 6;
            this.toolStripTypeSelectionDisplay.Text = "toolStrip1";
            // 
            // gvContextMenu
            // 
            this.gvContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuExportXLS});
            // 
            // menuExportXLS
            // 
            this.menuExportXLS.Name = "menuExportXLS";
            this.menuExportXLS.Text = "Export XLS";
            this.menuExportXLS.UseCompatibleTextRendering = false;
            this.menuExportXLS.Click += new System.EventHandler(this.menuExportXLS_Click);
            // 
            // ApplicationMessageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gvMessages);
            this.Controls.Add(this.toolStripTypeSelectionDisplay);
            this.Name = "ApplicationMessageViewer";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(599, 272);
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripTypeSelectionDisplay;
        private Telerik.WinControls.UI.RadContextMenu gvContextMenu;
        private Telerik.WinControls.UI.RadMenuItem menuExportXLS;
        public Telerik.WinControls.UI.RadGridView gvMessages;
    }
}
