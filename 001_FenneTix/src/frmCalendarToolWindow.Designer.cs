namespace FenneTix
{
    partial class frmCalendarToolWindow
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            radCalendar1 = new Telerik.WinControls.UI.RadCalendar();
            btnFermer = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)radCalendar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnFermer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radCalendar1
            // 
            radCalendar1.AllowFishEye = true;
            radCalendar1.Dock = System.Windows.Forms.DockStyle.Top;
            radCalendar1.HeaderNavigationMode = Telerik.WinControls.UI.HeaderNavigationMode.PopUpView;
            radCalendar1.Location = new System.Drawing.Point(0, 0);
            radCalendar1.Name = "radCalendar1";
            radCalendar1.ShowRowHeaders = true;
            radCalendar1.ShowViewSelector = true;
            radCalendar1.Size = new System.Drawing.Size(407, 305);
            radCalendar1.TabIndex = 0;
            radCalendar1.SelectionChanged += radCalendar1_SelectionChanged;
            // 
            // btnFermer
            // 
            btnFermer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnFermer.Location = new System.Drawing.Point(297, 354);
            btnFermer.Name = "btnFermer";
            btnFermer.Size = new System.Drawing.Size(110, 24);
            btnFermer.TabIndex = 1;
            btnFermer.Text = "Fermer";
            btnFermer.Click += btnFermer_Click;
            // 
            // frmCalendarToolWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnFermer;
            ClientSize = new System.Drawing.Size(407, 383);
            Controls.Add(btnFermer);
            Controls.Add(radCalendar1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmCalendarToolWindow";
            ShowIcon = false;
            Text = "Calendrier";
            Load += frmCalendarToolWindow_Load;
            ((System.ComponentModel.ISupportInitialize)radCalendar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnFermer).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadCalendar radCalendar1;
        private Telerik.WinControls.UI.RadButton btnFermer;
    }
}
