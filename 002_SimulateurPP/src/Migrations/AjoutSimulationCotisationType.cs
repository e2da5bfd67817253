/*
 * Adds a nullable CotisationSocialeTypeID column to the simulation table, indexes it and ties it
 * by foreign key to cotisation_sociale_type; Down removes the three again. Down runs the steps in
 * reverse order, so nothing still depends on the column when it is dropped. BuildTargetModel gives
 * EF Core the entity model this migration leads to: entities, columns, keys, indexes and
 * relationships.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using SimulateurPP.FluentModel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to SimulateurPPContexte. The Migration id sets
    /// its place among the other migrations and is the key recorded in the migrations history table
    /// once applied.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20190616162823_AjoutSimulationCotisationType")]
    public class AjoutSimulationCotisationType : Migration
    {
        /// <summary>
        /// The column is created before the index and the foreign key, because both of those refer
        /// to it by name.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in simulation stay valid with no value and need no default
            // type.
            migrationBuilder.AddColumn<int>("CotisationSocialeTypeID", "simulation", nullable: true);

            migrationBuilder.CreateIndex("IX_simulation_CotisationSocialeTypeID", "simulation", "CotisationSocialeTypeID");

            // NoAction means the database itself does not cascade: deleting a
            // cotisation_sociale_type row that simulations still reference is left to the
            // database's own constraint check.
            migrationBuilder.AddForeignKey("FK_simulation_cotisation_sociale_type_CotisationSocialeTypeID",
                "simulation", "CotisationSocialeTypeID", "cotisation_sociale_type", principalColumn: "ID",
                onDelete: ReferentialAction.NoAction);
        }

        /// <summary>
        /// Reverses Up step by step in the opposite order.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first; the index may back the constraint, and the column cannot
            // be dropped while either still refers to it.
            migrationBuilder.DropForeignKey("FK_simulation_cotisation_sociale_type_CotisationSocialeTypeID", "simulation");

            migrationBuilder.DropIndex("IX_simulation_CotisationSocialeTypeID", "simulation");

            // Dropping the column discards any type already stored on existing simulations.
            migrationBuilder.DropColumn("CotisationSocialeTypeID", "simulation");
        }

        /// <summary>
        /// Each entity block declares scalar properties, key, indexes and table name. The
        /// relationships follow in separate blocks at the end, after every entity they link exists.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationParametre", b =>
                {
                    // ValueGeneratedOnAdd leaves the key to the database on insert, so new
                    // entities are saved without an ID.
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

                    // As a concurrency token, version is compared in the WHERE clause of each
                    // update and delete EF issues. If another write changed the row first, no row
                    // matches and EF raises a concurrency exception.
                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Parametre");
                });


            modelBuilder.Entity("SimulateurPP.FluentModel.CotisationSocialeType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // A byte flag stored as tinyint(1), the column type given here for Actif in
                    // each entity that has it.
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

            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmise", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // decimal(11,2) keeps 11 digits, 2 of them after the point, so the largest
                    // amount is 999999999.99.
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

                    // decimal(4,1) allows one decimal place and three integer digits, so rates run
                    // up to 999.9.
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

                    b.Property<byte>("Actif").HasColumnType("tinyint(1)");

                    // A plain int, so every dossier must reference a cotisation_sociale_type.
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

                    b.Property<decimal>("CotiSocPaye")
                        .HasColumnType("decimal(11,2)");

                    // Declared here as a non-nullable int.
                    b.Property<int>("CotisationSocialeTypeID");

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

                    // Indexes on the two foreign key columns let lookups from a type or a dossier
                    // to its simulations avoid a full table scan.
                    b.HasIndex("CotisationSocialeTypeID");

                    b.HasIndex("DossierID");

                    b.ToTable("simulation");
                });

            // Relationships are declared after all entities so each principal type named here is
            // already defined.
            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmise", b =>
                {
                    // Deleting a simulation also deletes its DepenseNonAdmise rows, reached from
                    // Simulation through DepensesNonAdmises.
                    b.HasOne("SimulateurPP.FluentModel.Simulation", "Simulation")
                        .WithMany("DepensesNonAdmises")
                        .HasForeignKey("SimulationID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a rate deletes every DepenseNonAdmise that uses it, whichever
                    // simulation it belongs to.
                    b.HasOne("SimulateurPP.FluentModel.DepenseNonAdmiseTaux", "Taux")
                        .WithMany("DepensesNonAdmises")
                        .HasForeignKey("TauxID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Dossier", b =>
                {
                    // With cascade, removing a cotisation_sociale_type removes its dossiers, and
                    // through the Dossier relationship below, their simulations too.
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Dossiers")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    // WithMany() has no argument, so CotisationSocialeType has no collection of
                    // simulations; the link is navigable only from Simulation.
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany()
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a dossier cascades to its simulations and, through them, to their
                    // DepenseNonAdmise rows.
                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

        }
    }
}
