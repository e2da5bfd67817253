/*
 * Adds four non-nullable decimal(11,2) columns, CotiSocPayeTR1 to CotiSocPayeTR4, to the
 * simulation table, each starting at 0 for rows already present. Up creates them, and Down drops
 * them again, discarding whatever they hold. The existing CotiSocPaye column is left untouched, so
 * after Up the table carries it alongside the four new columns. BuildTargetModel records the
 * resulting model. In that model, Taux on depense_non_admise_taux still has the decimal(4,1) type
 * that DNA_2_decimales widens afterwards.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// The Migration identifier sorts before DNA_2_decimales's, so EF runs this migration first.
    /// Both register against SimulateurPPContexte and are tracked in the same migration history.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20190923091413_Split_CotiSocPaye")]
    public class Split_CotiSocPaye : Migration
    {
        /// <summary>
        /// Each column is NOT NULL with defaultValue 0m, which lets the ALTER succeed on a table
        /// that already has rows. Every existing simulation gets 0 in TR1 to TR4 whatever its
        /// CotiSocPaye holds, so a row with CotiSocPaye 1200.00 afterwards reads 1200.00 plus four
        /// zeros.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // decimal(11,2) matches CotiSocPaye and the other amount columns, so values can move
            // between them without rounding.
            migrationBuilder.AddColumn<decimal>(
                name: "CotiSocPayeTR1",
                table: "simulation",
                type: "decimal(11,2)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CotiSocPayeTR2",
                table: "simulation",
                type: "decimal(11,2)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CotiSocPayeTR3",
                table: "simulation",
                type: "decimal(11,2)",
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "CotiSocPayeTR4",
                table: "simulation",
                type: "decimal(11,2)",
                nullable: false,
                defaultValue: 0m);
        }

        /// <summary>
        /// Removes the four columns in the order they were added; amounts entered into them since
        /// Up are lost, while CotiSocPaye and the rest of each row stay as they were.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CotiSocPayeTR1",
                table: "simulation");

            migrationBuilder.DropColumn(
                name: "CotiSocPayeTR2",
                table: "simulation");

            migrationBuilder.DropColumn(
                name: "CotiSocPayeTR3",
                table: "simulation");

            migrationBuilder.DropColumn(
                name: "CotiSocPayeTR4",
                table: "simulation");
        }

        /// <summary>
        /// Records the model after Up: the same seven entities as DNA_2_decimales's snapshot,
        /// differing only in the precision recorded for Taux.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            // Unlike every other entity in this model, this one has ts_creation but no ts_update
            // column.
            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationExecutionReprise", b =>
                {
                    // ValueGeneratedOnAdd on the int key lets the database assign ID on insert,
                    // and EF reads the assigned value back after saving.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Nom")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<DateTime>("ts_creation");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Execution_Reprise");
                });

            // Nom and Valeur are both required, non-Unicode and capped at 255 characters, so every
            // parameter value is held as text of at most that length.
            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationParametre", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Nom")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<string>("Valeur")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Parametre");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.CotisationSocialeType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<byte>("Actif")
                        .HasColumnType("tinyint(1)");

                    b.Property<string>("NomFR")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    // Ordre is a required int with no index or uniqueness constraint, so two types
                    // may share the same Ordre value.
                    b.Property<int>("Ordre");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("cotisation_sociale_type");
                });

            // SimulationID and TauxID are required ints, so an expense row cannot exist without
            // both a simulation and a rate. HasIndex gives each foreign key its own index.
            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmise", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Montant")
                        .HasColumnType("decimal(11,2)");

                    b.Property<int>("SimulationID");

                    b.Property<int>("TauxID");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.HasIndex("SimulationID");

                    b.HasIndex("TauxID");

                    b.ToTable("depense_non_admise");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmiseTaux", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<byte>("Actif")
                        .HasColumnType("tinyint(1)");

                    // decimal(4,1) holds values from -999.9 to 999.9 with one decimal: a rate of
                    // 19.5 fits, but 19.55 does not until DNA_2_decimales widens the column.
                    b.Property<decimal>("Taux")
                        .HasColumnType("decimal(4,1)");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("depense_non_admise_taux");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Dossier", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<byte>("Actif")
                        .HasColumnType("tinyint(1)");

                    // This foreign key to cotisation_sociale_type is required, unlike Simulation's
                    // key to the same table, which is nullable.
                    b.Property<int>("CotisationSocialeTypeID");

                    b.Property<string>("Nom")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.HasIndex("CotisationSocialeTypeID");

                    b.ToTable("dossier");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amortissements")
                        .HasColumnType("decimal(11,2)");

                    b.Property<int>("Annee");

                    b.Property<decimal>("Benefice")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocCalcule")
                        .HasColumnType("decimal(11,2)");

                    // CotiSocPaye stays in the model next to the four new TR columns; nothing in
                    // this migration copies a value into, or derives one from, the others.
                    b.Property<decimal>("CotiSocPaye")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocPayeTR1")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocPayeTR2")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocPayeTR3")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocPayeTR4")
                        .HasColumnType("decimal(11,2)");

                    // int? makes this the optional side: a simulation may exist with no cotisation
                    // type, yet it always belongs to a Dossier through DossierID.
                    b.Property<int?>("CotisationSocialeTypeID");

                    b.Property<int>("DossierID");

                    b.Property<decimal>("ImpotAPayer")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("ImpotPaye")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("InvestissementDeductions")
                        .HasColumnType("decimal(11,2)");

                    // PeriodeDuree and Annee are plain ints with no range constraint in the model.
                    b.Property<int>("PeriodeDuree");

                    b.Property<decimal>("PretHypothecaireInterets")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("VariationStock")
                        .HasColumnType("decimal(11,2)");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.HasIndex("CotisationSocialeTypeID");

                    b.HasIndex("DossierID");

                    b.ToTable("simulation");
                });

            // With both cascades, expense rows disappear with their simulation or with their rate,
            // so deleting a rate still used by expenses deletes those expenses rather than
            // failing.
            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmise", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.Simulation", "Simulation")
                        .WithMany("DepensesNonAdmises")
                        .HasForeignKey("SimulationID")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("SimulateurPP.FluentModel.DepenseNonAdmiseTaux", "Taux")
                        .WithMany("DepensesNonAdmises")
                        .HasForeignKey("TauxID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Dossier", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Dossiers")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // DossierID cascades, but CotisationSocialeTypeID has no OnDelete. Removing a
            // cotisation type therefore reaches simulations through their dossier's cascade, while
            // this direct link takes EF Core's default for an optional key.
            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Simulations")
                        .HasForeignKey("CotisationSocialeTypeID");

                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
