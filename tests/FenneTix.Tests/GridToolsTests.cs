using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Reflection;
using FenneTix.Controles;
using FenneTix.Traductions;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace FenneTix.Tests
{
    /// <summary>Outils de grille (export XLS, sélection gardée, compteur de lignes) au travers de RadGridTools.</summary>
    public class GridToolsTests
    {
        /// <summary>
        /// Property names must match the FieldName of the grid columns, otherwise the cells bind
        /// nothing.
        /// </summary>
        public class Taux
        {
            public int ID { get; set; }
            public string Nom { get; set; }
            public decimal Valeur { get; set; }
            public bool Actif { get; set; }
        }

        private static List<Taux> Donnees() => new List<Taux>
        {
            new Taux { ID = 1, Nom = "Repas", Valeur = 31m, Actif = true },
            new Taux { ID = 2, Nom = "Vêtements", Valeur = 50.5m, Actif = false },
            new Taux { ID = 3, Nom = "Voiture", Valeur = 75m, Actif = true },
        };

        /// <summary>Grille comme celles des fenêtres de recherche : colonnes nommées, ID caché.</summary>
        private static RadGridView Grille(Form form)
        {
            var grille = new RadGridView { Dock = DockStyle.Fill };
            // Without automatic columns only the four declared ones exist. The hidden ColID lets
            // the tests check how each export treats invisible columns.
            grille.MasterTemplate.AutoGenerateColumns = false;
            grille.Columns.Add(new GridViewTextBoxColumn { Name = "ColID", FieldName = "ID", HeaderText = "ID", IsVisible = false });
            grille.Columns.Add(new GridViewTextBoxColumn { Name = "ColNom", FieldName = "Nom", HeaderText = "Nom" });
            grille.Columns.Add(new GridViewDecimalColumn { Name = "ColTaux", FieldName = "Valeur", HeaderText = "Taux" });
            grille.Columns.Add(new GridViewCheckBoxColumn { Name = "ColActif", FieldName = "Actif", HeaderText = "Actif" });
            form.Controls.Add(grille);
            form.Show();
            return grille;
        }

        [Fact]
        public void ExportXLS_ecrit_les_colonnes_affichees_et_les_valeurs_des_lignes()
        {
            using (var form = new Form())
            {
                var grille = Grille(form);
                grille.DataSource = Donnees();
                // A fresh folder per test keeps parallel runs apart. It is deleted only if the
                // assertions before it pass.
                string dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(dossier);
                string fichier = RadGridTools.ExportXLS(grille, dossier, "export.xlsx", false);

                using (var doc = SpreadsheetDocument.Open(fichier, false))
                {
                    var lignes = doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>()
                        .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToList();
                    // La colonne cachée (ID) n'est pas exportée.
                    Assert.Equal(new[] { "Nom", "Taux", "Actif" }, lignes[0]);
                    // Index 2 is the second data row after the header. The decimal is written with
                    // a dot and the false boolean as "0". The count of 4 is the header plus three
                    // rows.
                    Assert.Equal(new[] { "Vêtements", "50.5", "0" }, lignes[2]);
                    Assert.Equal(4, lignes.Count);
                }
                Directory.Delete(dossier, true);
            }
        }

        [Fact]
        public void RadGridViewAddin_garde_la_ligne_selectionnee_apres_rechargement()
        {
            using (var form = new Form())
            {
                var grille = Grille(form);
                // ColID is the key column the addin uses to find the previously selected row after
                // a reload.
                var addin = new RadGridViewAddin(grille, "ColID");
                addin.DataSource = Donnees();
                // The row with ID 1 is selected before the reload. After it, that row sits last.
                grille.Rows[0].IsCurrent = true;

                // Nouvelle liste (nouveaux objets, ordre inverse) : la sélection suit l'ID, pas la position.
                addin.DataSource = Donnees().OrderByDescending(t => t.ID).ToList();

                // Exactly one row stays selected, found by key rather than by its former index.
                Assert.Single(grille.SelectedRows);
                Assert.Equal(1, ((Taux)grille.SelectedRows[0].DataBoundItem).ID);
            }
        }

        public class Depense
        {
            public int ID { get; set; }
            public string Libelle { get; set; }
        }

        [Fact]
        public void ExportChildXLS_garde_les_colonnes_enfant_de_meme_nom_ou_de_meme_titre_que_le_parent()
        {
            using (var form = new Form())
            {
                var grille = Grille(form);
                grille.DataSource = Donnees();
                // L'enfant a aussi une colonne ColID, et une colonne titrée "Nom" comme celle du parent.
                var enfant = new GridViewTemplate { AutoGenerateColumns = false };
                enfant.Columns.Add(new GridViewTextBoxColumn { Name = "ColID", FieldName = "ID", HeaderText = "ID" });
                enfant.Columns.Add(new GridViewTextBoxColumn { Name = "ColLibelle", FieldName = "Libelle", HeaderText = "Nom" });
                grille.Templates.Add(enfant);
                enfant.DataSource = new List<Depense> { new Depense { ID = 10, Libelle = "Ticket" } };
                // Le stand-in ne relie pas les lignes filles à leur parent : on les attache comme une grille hiérarchique.
                var filles = (List<GridViewRowInfo>)typeof(GridViewRowCollection).GetField("Liste", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grille.ChildRows[0].ChildRows);
                filles.AddRange(enfant.Rows);
                string dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(dossier);
                string fichier = RadGridTools.ExportChildXLS(grille, dossier, "enfants.xlsx", false);

                using (var doc = SpreadsheetDocument.Open(fichier, false))
                {
                    var lignes = doc.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>()
                        .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToList();
                    // Unlike ExportXLS, the hidden ID column appears here and booleans come out as
                    // "True". Child columns sharing a Name or header with a parent column are kept
                    // as separate columns, not merged.
                    Assert.Equal(new[] { "ID", "Nom", "Taux", "Actif", "ID", "Nom" }, lignes[0]);
                    Assert.Equal(new[] { "1", "Repas", "31", "True", "10", "Ticket" }, lignes[1]);
                }
                Directory.Delete(dossier, true);
            }
        }

        [Fact]
        public void RadGridViewAddin_alimente_depuis_un_autre_fil_touche_la_selection_sur_le_fil_de_la_grille()
        {
            using (var form = new Form())
            {
                var grille = Grille(form);
                var addin = new RadGridViewAddin(grille, "ColID");
                addin.DataSource = Donnees();
                grille.Rows[0].IsCurrent = true;
                int filGrille = Thread.CurrentThread.ManagedThreadId;
                var fils = new List<int>();
                grille.SelectionChanged += (s, e) => fils.Add(Thread.CurrentThread.ManagedThreadId);

                // The reload runs on a pool thread while this loop pumps messages. Work sent back
                // to the grid thread can only run through DoEvents. Without it the task would wait
                // until the limit.
                var chargement = Task.Run(() => addin.DataSource = Donnees().OrderByDescending(t => t.ID).ToList());
                var limite = DateTime.Now.AddSeconds(10);
                while (!chargement.IsCompleted && DateTime.Now < limite) { Application.DoEvents(); Thread.Sleep(10); }

                // IsCompleted is checked first so a hang fails the test instead of blocking it.
                // Wait then rethrows any exception from the task.
                Assert.True(chargement.IsCompleted);
                chargement.Wait();
                Assert.NotEmpty(fils);
                Assert.All(fils, f => Assert.Equal(filGrille, f));
                Assert.Equal(1, ((Taux)grille.SelectedRows.Single().DataBoundItem).ID);
            }
        }

        [Fact]
        public void RadGridViewFR_traduit_la_regle_n_est_pas_entre_deux_valeurs()
        {
            Assert.Equal("n'est pas compris entre [Valeur1] et [Valeur2]", new RadGridViewFR().GetLocalizedString("is not between [Value1] and [Value2]"));
        }

        [Fact]
        public void Un_filtre_sur_une_colonne_change_le_texte_du_compteur()
        {
            using (var form = new Form())
            {
                var grille = Grille(form);
                grille.DataSource = Donnees();
                Assert.Equal("3 résultat(s)", RadGridTools.GetRowCountText(grille));

                // PropertyName takes the column Name (ColActif), not the bound FieldName.
                grille.FilterDescriptors.Add(new FilterDescriptor { PropertyName = "ColActif", Operator = FilterOperator.IsEqualTo, Value = true });

                // Two of the three rows have Actif true.
                Assert.Equal("2 résultat(s) filtré(s) (sur un total de 3)", RadGridTools.GetRowCountText(grille));
            }
        }
    }
}
