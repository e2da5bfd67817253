/*
 * Creates and removes the MySQL schema behind the simulation model. Up builds five tables, parents
 * before the tables whose foreign keys point at them, then adds lookup indexes, a unique key on
 * dossier and year, and triggers that stamp creation and update times. Down undoes this by
 * dropping the triggers first and then the tables, children before parents, so no foreign key is
 * left pointing at a missing table. The two methods must stay mirror images: every trigger or
 * table added in Up needs a matching drop in Down.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MySql.EntityFrameworkCore.Metadata;
using System;

namespace SimulateurPP.Migrations
{
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Tables are created in dependency order: cotisation_sociale_type and
        /// depense_non_admise_taux reference nothing, dossier references the first, simulation
        /// references dossier, and depense_non_admise references both simulation and
        /// depense_non_admise_taux. Moving a CreateTable above its principal table would make the
        /// foreign key creation fail.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ID uses MySQL auto-increment, so inserts leave it unset and the database assigns it.
            // ts_creation and ts_update are declared non-null but are overwritten by the triggers
            // added at the end of Up.
            migrationBuilder.CreateTable(
                name: "cotisation_sociale_type",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    NomFR = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                    Actif = table.Column<byte>(type: "tinyint(1)", nullable: false),
                    Ordre = table.Column<int>(nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cotisation_sociale_type", x => x.ID);
                });

            // Taux is decimal(4,1): one decimal place and at most three digits before it, so
            // values run up to 999.9; a rate such as 12.35 is stored rounded to one place.
            migrationBuilder.CreateTable(
                name: "depense_non_admise_taux",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    Taux = table.Column<decimal>(type: "decimal(4,1)", nullable: false),
                    Actif = table.Column<byte>(type: "tinyint(1)", nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_depense_non_admise_taux", x => x.ID);
                });

            // Nom is a non-unicode string of up to 255 characters and is required. Actif is a byte
            // mapped to tinyint(1), the usual MySQL boolean form.
            migrationBuilder.CreateTable(
                name: "dossier",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    Nom = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                    CotisationSocialeTypeID = table.Column<int>(nullable: false),
                    Actif = table.Column<byte>(type: "tinyint(1)", nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dossier", x => x.ID);
                    // Restrict means the database rejects deleting a cotisation_sociale_type row
                    // while any dossier still points at it; those dossiers must be removed or
                    // repointed first.
                    table.ForeignKey(
                        name: "FK_dossier_cotisation_sociale_type_CotisationSocialeTypeID",
                        column: x => x.CotisationSocialeTypeID,
                        principalTable: "cotisation_sociale_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Every money column is decimal(11,2): two decimal places and up to nine integer
            // digits, so the largest value is 999999999.99.
            migrationBuilder.CreateTable(
                name: "simulation",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    DossierID = table.Column<int>(nullable: false),
                    PeriodeDuree = table.Column<int>(nullable: false),
                    Annee = table.Column<int>(nullable: false),
                    InvestissementDeductions = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    PretHypothecaireInterets = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    Amortissements = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    VariationStock = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    CotiSocCalcule = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    CotiSocPaye = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    Benefice = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    ImpotAPayer = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    ImpotPaye = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_simulation", x => x.ID);
                    // Deleting a dossier is refused while it still has simulations, so callers
                    // must delete its simulations first, and before that their depense_non_admise
                    // rows.
                    table.ForeignKey(
                        name: "FK_simulation_dossier_DossierID",
                        column: x => x.DossierID,
                        principalTable: "dossier",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Created last because both of its foreign keys need simulation and
            // depense_non_admise_taux to already exist.
            migrationBuilder.CreateTable(
                name: "depense_non_admise",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    SimulationID = table.Column<int>(nullable: false),
                    TauxID = table.Column<int>(nullable: false),
                    Montant = table.Column<decimal>(type: "decimal(11,2)", nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_depense_non_admise", x => x.ID);
                    // With Restrict, a simulation that still has depense_non_admise rows cannot be
                    // deleted until those rows are gone.
                    table.ForeignKey(
                        name: "FK_depense_non_admise_simulation_SimulationID",
                        column: x => x.SimulationID,
                        principalTable: "simulation",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    // A rate row in depense_non_admise_taux cannot be deleted while any expense
                    // still refers to it.
                    table.ForeignKey(
                        name: "FK_depense_non_admise_depense_non_admise_taux_TauxID",
                        column: x => x.TauxID,
                        principalTable: "depense_non_admise_taux",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // The next four indexes each cover one foreign key column, so lookups by parent ID
            // avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_depense_non_admise_SimulationID",
                table: "depense_non_admise",
                column: "SimulationID");

            migrationBuilder.CreateIndex(
                name: "IX_depense_non_admise_TauxID",
                table: "depense_non_admise",
                column: "TauxID");

            migrationBuilder.CreateIndex(
                name: "IX_dossier_CotisationSocialeTypeID",
                table: "dossier",
                column: "CotisationSocialeTypeID");

            migrationBuilder.CreateIndex(
                name: "IX_simulation_DossierID",
                table: "simulation",
                column: "DossierID");

            // Allows at most one simulation per dossier per year: inserting a second row with
            // DossierID 3 and Annee 2018 fails with a duplicate key error.
            migrationBuilder.CreateIndex(
                name: "UQ_simulation_DossierID_Annee",
                table: "simulation",
                columns: new[] { "DossierID", "Annee" },
                unique: true);

            // Each table gets a BEFORE INSERT trigger that sets both timestamps to NOW() and a
            // BEFORE UPDATE trigger that refreshes only ts_update. Whatever the application writes
            // to these columns is replaced, so the database clock is the one that counts.
            migrationBuilder.Sql(@"CREATE TRIGGER cotisation_sociale_type_BEFORE_INSERT BEFORE INSERT ON cotisation_sociale_type FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            // Only ts_update is set here, so ts_creation keeps the value stamped at insert unless
            // an update writes it explicitly.
            migrationBuilder.Sql(@"CREATE TRIGGER cotisation_sociale_type_BEFORE_UPDATE BEFORE UPDATE ON cotisation_sociale_type FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER depense_non_admise_taux_BEFORE_INSERT BEFORE INSERT ON depense_non_admise_taux FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER depense_non_admise_taux_BEFORE_UPDATE BEFORE UPDATE ON depense_non_admise_taux FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER dossier_BEFORE_INSERT BEFORE INSERT ON dossier FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER dossier_BEFORE_UPDATE BEFORE UPDATE ON dossier FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER simulation_BEFORE_INSERT BEFORE INSERT ON simulation FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER simulation_BEFORE_UPDATE BEFORE UPDATE ON simulation FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER depense_non_admise_BEFORE_INSERT BEFORE INSERT ON depense_non_admise FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            migrationBuilder.Sql(@"CREATE TRIGGER depense_non_admise_BEFORE_UPDATE BEFORE UPDATE ON depense_non_admise FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
        }

        /// <summary>
        /// Down is written in reverse order of Up: triggers go first, then tables from the most
        /// dependent to the least.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The trigger names must match those in Up exactly; DROP TRIGGER without IF EXISTS
            // fails if a name is missing.
            migrationBuilder.Sql(@"DROP TRIGGER cotisation_sociale_type_BEFORE_INSERT");
            migrationBuilder.Sql(@"DROP TRIGGER cotisation_sociale_type_BEFORE_UPDATE");
            migrationBuilder.Sql(@"DROP TRIGGER depense_non_admise_taux_BEFORE_INSERT");
            migrationBuilder.Sql(@"DROP TRIGGER depense_non_admise_taux_BEFORE_UPDATE");
            migrationBuilder.Sql(@"DROP TRIGGER dossier_BEFORE_INSERT");
            migrationBuilder.Sql(@"DROP TRIGGER dossier_BEFORE_UPDATE");
            migrationBuilder.Sql(@"DROP TRIGGER simulation_BEFORE_INSERT");
            migrationBuilder.Sql(@"DROP TRIGGER simulation_BEFORE_UPDATE");
            migrationBuilder.Sql(@"DROP TRIGGER depense_non_admise_BEFORE_INSERT");
            migrationBuilder.Sql(@"DROP TRIGGER depense_non_admise_BEFORE_UPDATE");

            // depense_non_admise is dropped first because its two Restrict foreign keys would
            // otherwise block dropping simulation and depense_non_admise_taux.
            migrationBuilder.DropTable(
                name: "depense_non_admise");

            migrationBuilder.DropTable(
                name: "simulation");

            migrationBuilder.DropTable(
                name: "depense_non_admise_taux");

            // dossier can only go once simulation is gone, since simulation's foreign key
            // references it.
            migrationBuilder.DropTable(
                name: "dossier");

            // Dropped last because dossier held the only foreign key pointing at it.
            migrationBuilder.DropTable(
                name: "cotisation_sociale_type");
        }
    }
}
