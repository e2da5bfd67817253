// Stand-in for Telerik UI for WinForms RadMessageBox: a modal box whose button texts come from RadMessageLocalizationProvider.
namespace Telerik.WinControls
{
    using Telerik.WinControls.Localization;

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static class RadMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);

        /// <summary>Affiche la boîte de façon modale et rend le bouton choisi (Cancel si fermée).</summary>
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var textes = LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider;
            var choix = Boutons(buttons);
            using (var fen = new Form { Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = parent == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var grille = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                var image = Icone(icon);
                if (image != null) grille.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                grille.Controls.Add(new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);
                var barre = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right, WrapContents = false };
                var liste = new List<Button>();
                foreach (var c in choix)
                {
                    var bouton = new Button { Text = textes.GetLocalizedString(c.ToString()), DialogResult = c, MinimumSize = new Size(80, 26), AutoSize = true };
                    liste.Add(bouton);
                }
                for (int i = liste.Count - 1; i >= 0; i--) barre.Controls.Add(liste[i]);
                grille.Controls.Add(barre, 0, 1);
                grille.SetColumnSpan(barre, 2);
                fen.Controls.Add(grille);
                int defaut = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
                var boutonDefaut = liste[Math.Min(defaut, liste.Count - 1)];
                fen.AcceptButton = boutonDefaut;
                fen.CancelButton = liste.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel) ?? (liste.Count == 1 ? liste[0] : null);
                fen.ControlBox = buttons != MessageBoxButtons.YesNo && buttons != MessageBoxButtons.AbortRetryIgnore;
                fen.Shown += (s, e) => boutonDefaut.Focus();
                return fen.ShowDialog(parent);
            }
        }

        private static DialogResult[] Boutons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon Icone(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return SystemIcons.Information;
                case RadMessageIcon.Question: return SystemIcons.Question;
                case RadMessageIcon.Exclamation: return SystemIcons.Exclamation;
                case RadMessageIcon.Error: return SystemIcons.Error;
                default: return null;
            }
        }
    }
}
