using FenneTix.Controles;
using FenneTix.Controles.MaskedTimeBox;
using FenneTix.Fenetres;
using Telerik.Reporting;
using Telerik.WinControls.UI;
using static FenneTix.Fenetres.OutilDatabinding;

// Les contrôles Mono (X11) ne se créent pas sans risque sur plusieurs fils à la fois.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenneTix.Tests
{
    public class ControlesTests
    {
        public class Element
        {
            public int ID { get; set; }
            public string Libelle { get; set; }
            public decimal Montant { get; set; }
            public int Nombre { get; set; }
            public int? NombreOptionnel { get; set; }
            public TimeSpan Heure { get; set; }
        }

        /// <summary>
        /// Builds a grid with one empty text column per name, so the tests depend only on column
        /// names.
        /// </summary>
        private static RadGridView Grille(params string[] colonnes)
        {
            var grille = new RadGridView();
            foreach (string colonne in colonnes) grille.Columns.Add(new GridViewTextBoxColumn(colonne));
            return grille;
        }

        [Fact]
        public void Disposition_sauvee_se_recharge_dans_la_grille()
        {
            using (var form = new Form())
            {
                var source = Grille("ID", "Nom", "Ville");
                source.Columns["Ville"].IsVisible = false;
                form.Controls.Add(source);
                string disposition = new RadGridViewAddin(source).GetGridLayoutXML();

                // "Pays" n'est pas dans la disposition sauvée: la grille la garde
                var cible = Grille("ID", "Nom", "Ville", "Pays");
                form.Controls.Add(cible);
                // The form is shown before the layout is loaded, as in the other tests here.
                form.Show();
                new RadGridViewAddin(cible).LoadLayout(disposition);
                Assert.False(cible.Columns["Ville"].IsVisible);
                Assert.True(cible.Columns["Nom"].IsVisible);
                // Columns named in the saved layout keep its order and visibility, and a column it
                // does not know stays at the end.
                Assert.Equal(new[] { "ID", "Nom", "Ville", "Pays" }, cible.Columns.Select(c => c.Name));
            }
        }

        [Fact]
        public void Liste_deroulante_remplie_avec_ou_sans_element_vide()
        {
            var elements = new List<Element> { new Element { ID = 1, Libelle = "Restaurant" }, new Element { ID = 2, Libelle = "Voiture" } };
            using (var form = new Form())
            {
                var avecVide = new RadDropDownList();
                var sansVide = new RadDropDownList();
                form.Controls.Add(avecVide);
                form.Controls.Add(sansVide);
                form.Show();
                // The empty item goes first with value 0. That makes three items, with the second
                // element at index 2.
                new RadDropDownListTools<Element>(avecVide, "ID", "Libelle", elements, true, 0, "(aucun)");
                new RadDropDownListTools<Element>(sansVide, "ID", "Libelle", elements);

                Assert.Equal(3, avecVide.Items.Count);
                Assert.Equal(0, avecVide.SelectedValue);
                Assert.Equal("(aucun)", avecVide.Text);
                avecVide.SelectedIndex = 2;
                Assert.Equal(2, avecVide.SelectedValue);
                Assert.Equal("Voiture", avecVide.Text);
                Assert.Equal(2, sansVide.Items.Count);
                // Without the empty item, nothing is selected after filling.
                Assert.Equal(-1, sansVide.SelectedIndex);
            }
        }

        [Fact]
        public void Liaisons_des_zones_masquees_convertissent_textes_et_valeurs()
        {
            var element = new Element { Montant = 1234.5m, Nombre = 42, NombreOptionnel = 3, Heure = new TimeSpan(8, 30, 0) };
            using (var form = new Form())
            {
                var bs = new BindingSource { DataSource = element };
                var txtMontant = new RadMaskedEditBox();
                var txtNombre = new RadMaskedEditBox();
                var txtOptionnel = new RadMaskedEditBox { MaskType = MaskType.Numeric, Mask = "N0" };
                var txtHeure = new MaskedTimeBox();
                form.Controls.AddRange(new Control[] { txtMontant, txtNombre, txtOptionnel, txtHeure });
                AddDataBindingDecimal(txtMontant, EnumDatabindingProperty.Text, bs, "Montant");
                AddDataBindingInteger(txtNombre, EnumDatabindingProperty.Text, bs, "Nombre");
                AddDataBindingNullableInteger(txtOptionnel, EnumDatabindingProperty.Text, bs, "NombreOptionnel");
                AddDataBindingTime(txtHeure, EnumDatabindingProperty.Text, bs, "Heure");
                form.Show();
                Assert.Equal("1234.5", txtMontant.Text);
                Assert.Equal("42", txtNombre.Text);
                // The time shows as hours and minutes only, with no seconds.
                Assert.Equal("08:30", txtHeure.Text);

                // The text must parse back despite group separators: "1 000.25" gives 1000.25 and
                // "1,234" gives 1234.
                txtMontant.Text = "1 000.25";
                txtNombre.Text = "1,234";
                // An empty text on the nullable binding must store null, not 0.
                txtOptionnel.Text = "";
                txtHeure.Text = "09:15";
                // Validation is what pushes the edited texts back into element.
                form.ValidateChildren();
                Assert.Equal(1000.25m, element.Montant);
                Assert.Equal(1234, element.Nombre);
                Assert.Null(element.NombreOptionnel);
                Assert.Equal(new TimeSpan(9, 15, 0), element.Heure);
            }
        }

        /// <summary>
        /// This subclass only exists to reach AssignBindingSource from the test.
        /// </summary>
        public class Fenetre : FenneTix.Fenetre.FenModeleStandard
        {
            public void Lier(BindingSource bs, object source) => AssignBindingSource(bs, source);
        }

        [Fact]
        public void Source_nulle_vide_la_liaison_sans_toucher_la_liste_liee()
        {
            var liste = new List<Element> { new Element { ID = 1 } };
            var tableau = new[] { new Element { ID = 2 } };
            using (var fenetre = new Fenetre())
            {
                var bs = new BindingSource();
                fenetre.Lier(bs, liste);
                fenetre.Lier(bs, null);
                Assert.Empty(bs);
                // A null source empties bs but must not remove items from the list it was bound
                // to.
                Assert.Single(liste);
                // An array cannot shrink, so clearing the binding must not try to remove from it.
                fenetre.Lier(bs, tableau);
                fenetre.Lier(bs, null);
                Assert.Empty(bs);
            }
        }

        public class Rapport : IReportDocument { }

        [Fact]
        public void Impression_sans_imprimante_rend_une_erreur()
        {
            // A null printer gives exactly one message with this text, instead of printing.
            Assert.Equal("Pas d'imprimante sélectionnée.", Assert.Single(OutilImpression.Impression(new Rapport(), null)).Text);
            Assert.True(OutilImpression.ImpressionParDefaut(new Rapport()).HasError);
            Assert.True(new ReportImpression(new InstanceReportSource { ReportDocument = new Rapport() }).ImpressionParDefaut().HasError);
        }
    }
}
