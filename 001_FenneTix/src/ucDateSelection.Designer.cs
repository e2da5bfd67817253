namespace FenneTix
{
    partial class ucDateSelection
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnCalendrier = new Telerik.WinControls.UI.RadButton();
            errorProviderDate = new System.Windows.Forms.ErrorProvider(components);
            txtDate2 = new MaskedDateEntryControl.MaskedDateTextBox();
            ((System.ComponentModel.ISupportInitialize)btnCalendrier).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProviderDate).BeginInit();
            SuspendLayout();
            // 
            // btnCalendrier
            // 
            btnCalendrier.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnCalendrier.Image = Properties.Resources.calendar_16;
            btnCalendrier.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnCalendrier.Location = new System.Drawing.Point(0, 0);
            btnCalendrier.Margin = new System.Windows.Forms.Padding(0);
            btnCalendrier.Name = "btnCalendrier";
            btnCalendrier.Size = new System.Drawing.Size(31, 20);
            btnCalendrier.TabIndex = 12;
            btnCalendrier.TabStop = false;
            btnCalendrier.Text = "radButton2";
            btnCalendrier.Click += btnCalendrier_Click;
            // 
            // errorProviderDate
            // 
            errorProviderDate.ContainerControl = this;
            // 
            // txtDate2
            // 
            txtDate2.DateValue = null;
            txtDate2.Location = new System.Drawing.Point(41, 0);
            txtDate2.Margin = new System.Windows.Forms.Padding(0);
            txtDate2.Mask = "00/00/0000";
            txtDate2.Name = "txtDate2";
            txtDate2.RequireValidEntry = false;
            txtDate2.Size = new System.Drawing.Size(82, 23);
            txtDate2.TabIndex = 13;
            txtDate2.InvalidDateEntered += txtDate2_InvalidDateEntered;
            txtDate2.Validated += txtDate2_Validated;
            // 
            // ucDateSelection
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(txtDate2);
            Controls.Add(btnCalendrier);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "ucDateSelection";
            Size = new System.Drawing.Size(147, 25);
            ((System.ComponentModel.ISupportInitialize)btnCalendrier).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProviderDate).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Telerik.WinControls.UI.RadButton btnCalendrier;
        private MaskedDateEntryControl.MaskedDateTextBox txtDate2;
        private System.Windows.Forms.ErrorProvider errorProviderDate;
    }
}
