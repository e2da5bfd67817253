/*
 * Adds the Application_Parametre table of name/value pairs to the database and records what the
 * whole entity model looks like once that table exists. Up creates the table and then two MySQL
 * triggers that fill its timestamp columns. Down removes the triggers and then the table.
 * BuildTargetModel describes every entity, key, index and relationship that this migration leaves
 * in place, including tables it does not touch.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// The attributes bind this migration to SimulateurPPContexte and give its identifier; EF Core
    /// applies migrations in identifier order and stores the identifier in its history table once
    /// Up succeeds.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20190514191554_ApplicationParametre")]
    public class ApplicationParametre : Migration
    {
        /// <summary>
        /// The table must exist before the triggers, because CREATE TRIGGER needs the table it
        /// attaches to.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nom and Valeur are non-Unicode strings of at most 255 characters and can't be null;
            // ID is auto-incremented by MySQL.
            migrationBuilder.CreateTable(
                name: "Application_Parametre",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                    Nom = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                    Valeur = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                    ts_creation = table.Column<DateTime>(nullable: false),
                    ts_update = table.Column<DateTime>(nullable: false),
                    version = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Application_Parametre", x => x.ID);
                });

            // The triggers run inside the database, so any ts_creation or ts_update value the
            // application sends on insert is replaced by NOW().
            migrationBuilder.Sql("CREATE TRIGGER application_parametre_BEFORE_INSERT BEFORE INSERT ON application_parametre FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); SET NEW.ts_update = NOW(); END");
            // On update only ts_update is reset to NOW(); ts_creation is not set here, so it keeps
            // whatever value the UPDATE statement leaves it.
            migrationBuilder.Sql("CREATE TRIGGER application_parametre_BEFORE_UPDATE BEFORE UPDATE ON application_parametre FOR EACH ROW BEGIN SET NEW.ts_update = NOW(); END");
        }

        /// <summary>
        /// The steps run in the reverse order of Up; dropping the table first would also drop its
        /// triggers, and the DROP TRIGGER statements would then fail.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("DROP TRIGGER application_parametre_BEFORE_INSERT");
            migrationBuilder.Sql("DROP TRIGGER application_parametre_BEFORE_UPDATE");
            migrationBuilder.DropTable(
                name: "Application_Parametre");
        }

        /// <summary>
        /// EF Core compares this description with the current model to work out what the next
        /// migration must change, so it lists the tables made by earlier migrations as well as
        /// Application_Parametre.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationParametre", b =>
                {
                    // ValueGeneratedOnAdd matches the auto-increment column, so EF Core reads the
                    // key back from the database after an insert.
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

                    // No value generation is set on the timestamps here, so EF Core sends whatever
                    // the entity holds; on this table the triggers then overwrite it.
                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    // As a concurrency token, version is added to the WHERE clause of each UPDATE
                    // and DELETE; if the stored value has changed since the row was read, no row
                    // matches and EF Core throws DbUpdateConcurrencyException.
                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Parametre");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.CotisationSocialeType", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // Actif is stored as tinyint(1) and mapped to a byte, not a bool.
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

                    // Indexes on SimulationID and TauxID support the foreign keys declared further
                    // down.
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

                    // decimal(4,1) holds at most 999.9, with one digit after the point.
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

                    // This index backs the foreign key to CotisationSocialeType declared below.
                    b.HasIndex("CotisationSocialeTypeID");

                    b.ToTable("dossier");
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    // The money columns of Simulation all use decimal(11,2), while Annee and
                    // PeriodeDuree are plain integers.
                    b.Property<decimal>("Amortissements")
                        .HasColumnType("decimal(11,2)");

                    b.Property<int>("Annee");

                    b.Property<decimal>("Benefice")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocCalcule")
                        .HasColumnType("decimal(11,2)");

                    b.Property<decimal>("CotiSocPaye")
                        .HasColumnType("decimal(11,2)");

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

                    b.HasIndex("DossierID");

                    b.ToTable("simulation");
                });

            // Relationships are declared in a second pass after all entities exist, so each side
            // can refer to the other. Deleting a Simulation deletes its DepenseNonAdmise rows, and
            // deleting a DepenseNonAdmiseTaux deletes the rows that use it.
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

            // Deleting a CotisationSocialeType deletes its Dossiers. Through the cascades below,
            // that also deletes their Simulations and then those Simulations' DepenseNonAdmise
            // rows.
            modelBuilder.Entity("SimulateurPP.FluentModel.Dossier", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Dossiers")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Each Simulation belongs to exactly one Dossier through the non-nullable DossierID,
            // and it is deleted along with that Dossier.
            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
