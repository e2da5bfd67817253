/*
 * Widens the Taux column of the depense_non_admise_taux table from decimal(4,1) to decimal(5,2),
 * so stored rates keep two decimal places instead of one while the integer part stays at three
 * digits. Up applies the change and Down restores the old type, and both keep the column NOT NULL.
 * BuildTargetModel records the whole entity model as it stands once Up has run. EF Core compares
 * against that model, not the live database, when the next migration is scaffolded. The DbContext
 * attribute ties the migration to SimulateurPPContexte, and the Migration identifier sets its
 * place in the apply order.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// The Migration identifier sorts after Split_CotiSocPaye's, so EF applies that migration first
    /// and this one second, which matches the Taux type each snapshot records.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20200416092152_DNA_2_decimales")]
    public class DNA_2_decimales : Migration
    {
        /// <summary>
        /// Both types reserve three digits before the point (4-1 and 5-2), so every value that
        /// fitted before still fits: 12.5 becomes 12.50, and a rate such as 12.35, which
        /// decimal(4,1) could only hold with one decimal, is now kept exactly.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // oldClrType and oldType describe the column as Split_CotiSocPaye's snapshot left it,
            // which is the starting point the provider builds the ALTER from.
            migrationBuilder.AlterColumn<decimal>(
                name: "Taux",
                table: "depense_non_admise_taux",
                type: "decimal(5,2)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(4,1)");
        }

        /// <summary>
        /// Narrows Taux back to decimal(4,1), so any stored rate with a non-zero second decimal,
        /// such as 12.35, cannot keep that digit once the rollback runs.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<decimal>(
                name: "Taux",
                table: "depense_non_admise_taux",
                type: "decimal(4,1)",
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "decimal(5,2)");
        }

        /// <summary>
        /// Lists the model after Up: seven entities with their columns, keys, indexes and
        /// relationships, all described by string names rather than by the entity classes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationExecutionReprise", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Nom")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<DateTime>("ts_creation");

                    // As a concurrency token, version goes into the WHERE clause of EF's UPDATE
                    // and DELETE statements with the value last read; if no row matches, EF raises
                    // a concurrency exception instead of overwriting the other change. Every
                    // entity in this model carries the same column.
                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Execution_Reprise");
                });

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

                    b.Property<int>("Ordre");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("cotisation_sociale_type");
                });

            // Each expense row points at one Simulation and one rate through SimulationID and
            // TauxID. Both keys are non-nullable and are indexed for the foreign keys declared
            // further down.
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

                    // The snapshot already records decimal(5,2), matching Up, so the next
                    // migration starts from the widened Taux.
                    b.Property<decimal>("Taux")
                        .HasColumnType("decimal(5,2)");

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

            // Money columns here are decimal(11,2), which leaves nine digits before the point, so
            // the largest storable amount is 999999999.99.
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

                    // This is the only nullable foreign key in the model, which makes this
                    // relationship optional, whereas Dossier's key to the same table is required.
                    b.Property<int?>("CotisationSocialeTypeID");

                    b.Property<int>("DossierID");

                    b.Property<decimal>("ImpotAPayer")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("ImpotPaye")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("InvestissementDeductions")
                        .HasColumnType("decimal(11,2)");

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

            // Relationships are declared in a second pass after all entities exist. Both links
            // cascade, so deleting a Simulation or a DepenseNonAdmiseTaux row also deletes the
            // expense rows that reference it.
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

            // The cascades chain: deleting a CotisationSocialeType removes its dossiers, each
            // dossier removal removes its simulations, and each simulation removal removes its
            // expense rows.
            modelBuilder.Entity("SimulateurPP.FluentModel.Dossier", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Dossiers")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    // No OnDelete is given for this optional link, so it takes EF Core's default
                    // for a nullable foreign key instead of the cascade used elsewhere.
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Simulations")
                        .HasForeignKey("CotisationSocialeTypeID");

                    // DossierID is required and cascades, so a simulation row never outlives its
                    // dossier.
                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
