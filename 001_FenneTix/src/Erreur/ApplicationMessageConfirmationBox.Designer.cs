namespace FenneTix
{
    namespace Erreur
    {
        partial class ApplicationMessageConfirmationBox
        {
    		/// <summary>
    		/// Required designer variable.
    		/// </summary>
    		private System.ComponentModel.IContainer components;
    		private ApplicationMessageViewer applicationMessageViewer1;
    		private Telerik.WinControls.UI.RadButton btnAnnuler;
    		private Telerik.WinControls.UI.RadButton btnExporter;
    		private Telerik.WinControls.UI.RadLabel lblTexte;
    		private Telerik.WinControls.UI.RadButton btnOui;
    		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    		private Telerik.WinControls.UI.RadButton btnNon;
    		
    		/// <summary>
    		/// Clean up any resources being used.
    		/// </summary>
    		protected override void Dispose(bool disposing)
    		{
    			if (disposing && components != null) {
    				components.Dispose();
    			}
    			base.Dispose(disposing);
    		}
    		
    		/// <summary>
    		/// Required method for Designer support - do not modify
    		/// the contents of this method with the code editor.
    		/// </summary>
    		private void InitializeComponent()
    		{
    			btnAnnuler = new Telerik.WinControls.UI.RadButton();
    			btnExporter = new Telerik.WinControls.UI.RadButton();
    			applicationMessageViewer1 = new ApplicationMessageViewer();
			    lblTexte = new Telerik.WinControls.UI.RadLabel();
			    btnOui = new Telerik.WinControls.UI.RadButton();
			    flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			    btnNon = new Telerik.WinControls.UI.RadButton();

    			((System.ComponentModel.ISupportInitialize)(btnAnnuler)).BeginInit();
    			((System.ComponentModel.ISupportInitialize)(btnExporter)).BeginInit();
			    ((System.ComponentModel.ISupportInitialize)(lblTexte)).BeginInit();
			    ((System.ComponentModel.ISupportInitialize)(btnOui)).BeginInit();
			    flowLayoutPanel1.SuspendLayout();
			    ((System.ComponentModel.ISupportInitialize)(btnNon)).BeginInit();
			    ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
    			SuspendLayout();
    			// 
    			// btnAnnuler
    			// 
    			btnAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    			btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    			btnAnnuler.Location = new System.Drawing.Point(285, 3);
    			btnAnnuler.Name = "btnAnnuler";
    			btnAnnuler.Size = new System.Drawing.Size(110, 24);
    			btnAnnuler.TabIndex = 12;
    			btnAnnuler.Text = "Annuler";
    			btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
    			// 
    			// btnExporter
    			// 
    			btnExporter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    			btnExporter.Location = new System.Drawing.Point(12, 307);
    			btnExporter.Name = "btnExporter";
    			btnExporter.Size = new System.Drawing.Size(110, 24);
    			btnExporter.TabIndex = 13;
    			btnExporter.Text = "Exporter";
    			btnExporter.Click += new System.EventHandler(this.btnExporter_Click);
    			// 
    			// applicationMessageViewer1
    			// 
    			applicationMessageViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
    			            | System.Windows.Forms.AnchorStyles.Left) 
    			            | System.Windows.Forms.AnchorStyles.Right));
    			applicationMessageViewer1.ApplicationMessages = null;
    			applicationMessageViewer1.EnableFiltering = true;
    			applicationMessageViewer1.EnableTypeSelectionDisplay = true;
    			applicationMessageViewer1.Location = new System.Drawing.Point(12, 43);
    			applicationMessageViewer1.MultiSelect = false;
    			applicationMessageViewer1.Name = "applicationMessageViewer1";
    			applicationMessageViewer1.Padding = new System.Windows.Forms.Padding(1);
    			applicationMessageViewer1.ShowTitleColumn = true;
    			applicationMessageViewer1.Size = new System.Drawing.Size(809, 258);
    			applicationMessageViewer1.TabIndex = 11;
    			applicationMessageViewer1.TypeSelectionDisplayMode = ApplicationMessageViewer.TypeSelectionDisplayModes.Medium;
    			// 
    			// lblTexte
    			// 
    			lblTexte.Location = new System.Drawing.Point(12, 12);
    			lblTexte.Name = "lblTexte";
			    lblTexte.Size = new System.Drawing.Size(20, 18);
			    lblTexte.TabIndex = 14;
			    lblTexte.Text = "---";
			    // 
			    // btnOui
			    // 
			    btnOui.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			    btnOui.Location = new System.Drawing.Point(53, 3);
			    btnOui.Name = "btnOui";
			    btnOui.Size = new System.Drawing.Size(110, 24);
			    btnOui.TabIndex = 15;
			    btnOui.Text = "Oui";
			    btnOui.Click += new System.EventHandler(this.btnOui_Click);
			    // 
			    // flowLayoutPanel1
			    // 
			    flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			    flowLayoutPanel1.AutoSize = true;
			    flowLayoutPanel1.Controls.Add(btnAnnuler);
			    flowLayoutPanel1.Controls.Add(btnNon);
			    flowLayoutPanel1.Controls.Add(btnOui);
			    flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			    flowLayoutPanel1.Location = new System.Drawing.Point(423, 305);
			    flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			    flowLayoutPanel1.Name = "flowLayoutPanel1";
			    flowLayoutPanel1.Size = new System.Drawing.Size(398, 30);
			    flowLayoutPanel1.TabIndex = 16;
			    // 
			    // btnNon
			    // 
			    btnNon.Location = new System.Drawing.Point(169, 3);
			    btnNon.Name = "btnNon";
			    btnNon.Size = new System.Drawing.Size(110, 24);
			    btnNon.TabIndex = 13;
			    btnNon.Text = "Non";
			    btnNon.Click += new System.EventHandler(this.btnNon_Click);
			    // 
			    // ApplicationMessageConfirmationBox
			    // 
			    AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			    AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			    CancelButton = btnAnnuler;
    			ClientSize = new System.Drawing.Size(833, 343);
			    Controls.Add(flowLayoutPanel1);
			    Controls.Add(lblTexte);
			    Controls.Add(btnExporter);
			    Controls.Add(applicationMessageViewer1);
			    HelpButton = true;
    			Name = "ApplicationMessageConfirmationBox";
    			ShowIcon = false;
    			Text = "Messages";
    			Load += new System.EventHandler(this.OnLoad);
    			((System.ComponentModel.ISupportInitialize)(btnAnnuler)).EndInit();
    			((System.ComponentModel.ISupportInitialize)(btnExporter)).EndInit();
			    ((System.ComponentModel.ISupportInitialize)(lblTexte)).EndInit();
			    ((System.ComponentModel.ISupportInitialize)(btnOui)).EndInit();
			    flowLayoutPanel1.ResumeLayout(false);
			    ((System.ComponentModel.ISupportInitialize)(btnNon)).EndInit();
			    ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			    ResumeLayout(false);
			    PerformLayout();
    		}

        }
    }
}
