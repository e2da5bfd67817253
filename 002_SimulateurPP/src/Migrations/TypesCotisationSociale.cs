using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// Livre les quatre types de cotisation sociale de EnumCotisationSocialeType et donne aux colonnes Actif la valeur
    /// par défaut 0, que le modèle suppose (HasDefaultValue(false) laisse Actif hors de l'INSERT quand il vaut false).
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20200417080000_TypesCotisationSociale")]
    public class TypesCotisationSociale : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // These three tables must match the list in Down. Type and NOT NULL are restated
            // unchanged and only the default is added, so existing rows keep their values.
            foreach (string table in new[] { "cotisation_sociale_type", "depense_non_admise_taux", "dossier" })
            {
                migrationBuilder.AlterColumn<byte>(name: "Actif", table: table, type: "tinyint(1)", nullable: false, defaultValue: (byte)0,
                    oldClrType: typeof(byte), oldType: "tinyint(1)");
            }

            // The IDs come from the enum, but Down deletes the literal keys 1 to 4, so the four
            // members must keep those values. DateTime.Now is the local clock of whatever machine
            // applies the migration.
            migrationBuilder.InsertData(
                table: "cotisation_sociale_type",
                columns: new[] { "ID", "NomFR", "Actif", "Ordre", "ts_creation", "ts_update", "version" },
                values: new object[,]
                {
                    { (int)EnumCotisationSocialeType.IndependantTitrePrincipal, "Indépendant à titre principal", (byte)1, 1, DateTime.Now, DateTime.Now, 1 },
                    { (int)EnumCotisationSocialeType.IndependantTitreAccessoire, "Indépendant à titre accessoire", (byte)1, 2, DateTime.Now, DateTime.Now, 1 },
                    { (int)EnumCotisationSocialeType.ConjointAidant, "Conjoint aidant", (byte)1, 3, DateTime.Now, DateTime.Now, 1 },
                    { (int)EnumCotisationSocialeType.PensionneActiviteAutorisee, "Pensionné avec activité autorisée", (byte)1, 4, DateTime.Now, DateTime.Now, 1 }
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows are removed before the defaults are dropped, which reverses the order used in
            // Up.
            migrationBuilder.DeleteData(table: "cotisation_sociale_type", keyColumn: "ID", keyValues: new object[] { 1, 2, 3, 4 });

            foreach (string table in new[] { "cotisation_sociale_type", "depense_non_admise_taux", "dossier" })
            {
                // oldDefaultValue describes the state Up left behind. The new definition has no
                // default, so after Down every INSERT must give Actif explicitly.
                migrationBuilder.AlterColumn<byte>(name: "Actif", table: table, type: "tinyint(1)", nullable: false,
                    oldClrType: typeof(byte), oldType: "tinyint(1)", oldDefaultValue: (byte)0);
            }
        }
    }
}
