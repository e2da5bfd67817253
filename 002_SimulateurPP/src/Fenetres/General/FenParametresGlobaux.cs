using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenneTix;
using SimulateurPP.Classes.Application;
using SimulateurPP.FluentModel;
using Telerik.WinControls.UI;

namespace SimulateurPP.Fenetres.General
{
    /// <summary>
    /// Paramètres globaux (table Application_Parametre) lus par le calcul des cotisations sociales,
    /// un champ par clé de ApplicationParametreNom, regroupés par type de cotisation
    /// </summary>
    public partial class FenParametresGlobaux : FenneTix.Fenetre.FenModeleStandard
    {
        /// <summary>
        /// Valeur d'un paramètre, liée à son champ
        /// </summary>
        private class ParametreValeur
        {
            /// <summary>
            /// Parameter key, also used as the field control's Name.
            /// </summary>
            public string Nom { get; set; }
            public decimal Valeur { get; set; }
        }

        /// <summary>
        /// Filled in display order, which is also the order in which parameters are saved.
        /// </summary>
        private List<ParametreValeur> _Parametres = new List<ParametreValeur>();
        private int _PositionX = 0;
        private int _PositionY = 12;

        public FenParametresGlobaux()
        {
            InitializeComponent();
        }

        private void onLoad(object sender, EventArgs e)
        {
            AjoutGroupe("Indépendant à titre principal");
            AjoutChamp("Montant", ApplicationParametreNom.CotiSocPrincipalMontant);
            AjoutChamp("Limite maximale", ApplicationParametreNom.CotiSocPrincipalLimiteMax);
            AjoutChamp("% après la limite", ApplicationParametreNom.CotiSocPrincipalPourcentageApresLimiteMax);
            AjoutGroupe("Indépendant à titre complémentaire");
            AjoutChamp("Montant", ApplicationParametreNom.CotiSocAccessoireMontant);
            AjoutChamp("Limite minimale", ApplicationParametreNom.CotiSocAccessoireLimiteMin);
            AjoutChamp("Montant avant la limite", ApplicationParametreNom.CotiSocAccessoireMontantAvantLimite);
            AjoutChamp("% après la limite", ApplicationParametreNom.CotiSocAccessoirePourcentageApresLimiteMax);
            // Deuxième colonne
            _PositionX = 275;
            // Must equal the initial 12 so both columns start at the same height.
            _PositionY = 12;
            AjoutGroupe("Conjoint aidant");
            AjoutChamp("Montant", ApplicationParametreNom.CotiSocConjointMontant);
            AjoutChamp("Limite maximale", ApplicationParametreNom.CotiSocConjointLimiteMax);
            AjoutChamp("% après la limite", ApplicationParametreNom.CotiSocConjointPourcentageApresLimiteMax);
            AjoutGroupe("Pensionné");
            AjoutChamp("Limite minimale", ApplicationParametreNom.CotiSocPensionneLimiteMin);
            AjoutChamp("Limite maximale", ApplicationParametreNom.CotiSocPensionneLimiteMax);
            AjoutChamp("% après la limite", ApplicationParametreNom.CotiSocPensionnePourcentageApresLimiteMax);
            AjoutGroupe("Tous les types");
            AjoutChamp("Montant maximal annuel", ApplicationParametreNom.CotiSocMontantMaxAnnuel);
        }

        private void AjoutGroupe(string titre)
        {
            Controls.Add(new RadLabel { Text = titre, Location = new System.Drawing.Point(_PositionX + 12, _PositionY + 6), Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold) });
            // A group title takes 30 pixels and a field 26. The first column gives 12 → 42 → 120 →
            // 150 → 254.
            _PositionY += 30;
        }

        /// <summary>
        /// Champ décimal lié à la valeur du paramètre (binding décimal de Conversion)
        /// </summary>
        private void AjoutChamp(string libelle, string parametreNom)
        {
            // Read once when the form loads; edits change only this copy until Enregistrer writes
            // it back.
            ParametreValeur lParametre = new ParametreValeur { Nom = parametreNom, Valeur = SessionSimulateurPP.ChargementParametreApplicationToDecimal(parametreNom) };
            // The en-US culture with mask F2 gives two decimals with a point separator whatever
            // the user's locale.
            RadMaskedEditBox lChamp = new RadMaskedEditBox { Name = parametreNom, Culture = new System.Globalization.CultureInfo("en-US"), Mask = "F2", MaskType = MaskType.Numeric, TextMaskFormat = MaskFormat.IncludeLiterals, Location = new System.Drawing.Point(_PositionX + 165, _PositionY), Size = new System.Drawing.Size(100, 20) };
            Binding lBinding = new Binding("Text", lParametre, "Valeur");
            lBinding.Parse += new ConvertEventHandler(Conversion.RadMaskedEditBoxDecimalBindingParse);
            lBinding.Format += new ConvertEventHandler(Conversion.RadMaskedEditBoxDecimalBindingFormat);
            lChamp.DataBindings.Add(lBinding);
            Controls.Add(new RadLabel { Text = libelle, Location = new System.Drawing.Point(_PositionX + 24, _PositionY + 2) });
            Controls.Add(lChamp);
            _Parametres.Add(lParametre);
            // The second column ends at 284, and its last field spans 258–278, under the buttons
            // at 296. One more field there would reach 284–304 and overlap them.
            _PositionY += 26;
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            // Une sauvegarde en échec laisse la fenêtre ouverte
            foreach (ParametreValeur lParametre in _Parametres)
            {
                // Stops at the first failure, so the parameters before it stay saved and the ones
                // after it are not attempted.
                if (!SessionSimulateurPP.SauvegardeParametreApplication(lParametre.Nom, Conversion.DecimalToText(lParametre.Valeur)))
                    return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
