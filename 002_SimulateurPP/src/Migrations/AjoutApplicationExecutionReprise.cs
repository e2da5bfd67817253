/*
 * Moves the MySQL schema forward by one step: Up adds the Application_Execution_Reprise table, a
 * trigger that stamps each new row's creation time, and three setting rows in
 * Application_Parametre. Down removes the same trigger, table and rows. Entity Framework Core
 * finds the class through its DbContext and Migration attributes and calls Up or Down when the
 * migration is applied or reverted. BuildTargetModel records the whole model as it stands once Up
 * has run, so changes to Up should be mirrored there and in Down.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MySql.EntityFrameworkCore.Metadata;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// The Migration string is this step's identifier, and EF Core orders migrations by it. It is
    /// also the value written to the migrations history table once the step has been applied.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20190619182320_AjoutApplicationExecutionReprise")]
    public class AjoutApplicationExecutionReprise : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ID is filled by MySQL auto-increment through the provider annotation. Nom must be
            // given and must fit in 255 non-Unicode characters, otherwise the database rejects the
            // insert.
            migrationBuilder.CreateTable(
               name: "Application_Execution_Reprise",
               columns: table => new
               {
                   ID = table.Column<int>(nullable: false)
                        .Annotation("MySQL:AutoIncrement", true),
                   version = table.Column<int>(nullable: false),
                   Nom = table.Column<string>(unicode: false, maxLength: 255, nullable: false),
                   ts_creation = table.Column<DateTime>(nullable: false)
               },
               constraints: table =>
               {
                   table.PrimaryKey("PK_Application_Execution_Reprise", x => x.ID);
               });

            // The BEFORE INSERT trigger overwrites ts_creation with the server's NOW() on every
            // new row, so a timestamp sent by the application is discarded and the database clock
            // wins. Nothing refreshes the column on update.
            migrationBuilder.Sql(@"CREATE TRIGGER Application_Execution_Reprise_BEFORE_INSERT BEFORE INSERT ON Application_Execution_Reprise FOR EACH ROW BEGIN SET NEW.ts_creation = NOW(); END");

            // Rows are inserted with fixed IDs 13, 14 and 15, so this step fails if any of those
            // keys already exists. Valeur is stored as the text "20", and both timestamps come
            // from DateTime.Now on the machine running the migration rather than from the database
            // clock.
            migrationBuilder.InsertData(
               table: "Application_Parametre",
               columns: new[] { "ID", "Nom", "Valeur", "ts_creation", "ts_update", "version" },
               values: new object[] { 13, "CotiSoc.Principal.PourcentageApresLimiteMax", "20", DateTime.Now, DateTime.Now, 1 });

            // Same shape as the previous row; only the key and the Accessoire segment of the name
            // differ.
            migrationBuilder.InsertData(
               table: "Application_Parametre",
               columns: new[] { "ID", "Nom", "Valeur", "ts_creation", "ts_update", "version" },
               values: new object[] { 14, "CotiSoc.Accessoire.PourcentageApresLimiteMax", "20", DateTime.Now, DateTime.Now, 1 });

            // Same shape again, for the Conjoint segment under key 15.
            migrationBuilder.InsertData(
                table: "Application_Parametre",
                columns: new[] { "ID", "Nom", "Valeur", "ts_creation", "ts_update", "version" },
                values: new object[] { 15, "CotiSoc.Conjoint.PourcentageApresLimiteMax", "20", DateTime.Now, DateTime.Now, 1 });

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The trigger is dropped explicitly before the table it is attached to, mirroring the
            // two separate steps of Up that create them.
            migrationBuilder.Sql(@"DROP TRIGGER Application_Execution_Reprise_BEFORE_INSERT");

            // Dropping the table discards every execution row it held; nothing copies them
            // elsewhere first.
            migrationBuilder.DropTable(
               name: "Application_Execution_Reprise");

            // The three parameter rows seeded by Up go too, so that Up can insert them again.
            migrationBuilder.DeleteData(table: "Application_Parametre", keyColumn: "ID", keyValues: new object[] { 13, 14, 15 });
        }

        /// <summary>
        /// Entities are named by strings rather than CLR types, so this snapshot describes the
        /// model without depending on the entity classes as they currently exist.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

            // This entity corresponds to the table created in Up, and its facets (required Nom,
            // 255 characters, non-Unicode) must stay in line with that CreateTable call.
            modelBuilder.Entity("SimulateurPP.FluentModel.ApplicationExecutionReprise", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Nom")
                        .IsRequired()
                        .HasMaxLength(255)
                        .IsUnicode(false);

                    b.Property<DateTime>("ts_creation");

                    // Because version is a concurrency token, EF Core puts its original value in
                    // the WHERE clause of each UPDATE and DELETE. When no row matches, it throws
                    // DbUpdateConcurrencyException instead of silently overwriting another
                    // writer's change.
                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    b.ToTable("Application_Execution_Reprise");
                });

            // This is the table the three settings rows land in. Valeur is a required string,
            // which is why "20" is seeded as text.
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

                    // Actif is a byte mapped to MySQL tinyint(1), not a bool property, so code
                    // reading it compares numbers.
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

                    // decimal(11,2) allows 11 digits, 2 of them after the point, so the largest
                    // storable amount is 999999999.99. The same precision is used for every money
                    // column in Simulation.
                    b.Property<decimal>("Montant")
                        .HasColumnType("decimal(11,2)");

                    b.Property<int>("SimulationID");

                    b.Property<int>("TauxID");

                    b.Property<DateTime>("ts_creation");

                    b.Property<DateTime>("ts_update");

                    b.Property<int>("version")
                        .IsConcurrencyToken();

                    b.HasKey("ID");

                    // SimulationID and TauxID are indexed because they are the foreign keys wired
                    // up in the relationship block further down.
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

                    // decimal(4,1) keeps one decimal place and at most three digits before it, so
                    // a rate such as 12.5 fits while 1000.0 does not.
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

                    // Foreign key to cotisation_sociale_type; the relationship itself is declared
                    // later in the snapshot.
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

                    // A Simulation points both to a Dossier and directly to a
                    // CotisationSocialeType, independently of the one its Dossier carries.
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

                    b.HasIndex("CotisationSocialeTypeID");

                    b.HasIndex("DossierID");

                    b.ToTable("simulation");
                });

            // Relationships are declared in a second pass, after every entity has its properties,
            // so each HasOne refers to an entity already defined above.
            modelBuilder.Entity("SimulateurPP.FluentModel.DepenseNonAdmise", b =>
                {
                    // Deleting a Simulation deletes its DepensesNonAdmises. Deleting a
                    // DepenseNonAdmiseTaux deletes every expense that uses that rate.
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
                    // Deleting a CotisationSocialeType cascades to its Dossiers, and from there on
                    // to their Simulations and those simulations' non-admitted expenses.
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Dossiers")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    // This gives Simulation a second cascade path from CotisationSocialeType, next
                    // to the one through Dossier.
                    b.HasOne("SimulateurPP.FluentModel.CotisationSocialeType", "CotisationSocialeType")
                        .WithMany("Simulations")
                        .HasForeignKey("CotisationSocialeTypeID")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Removing either of a Simulation's two parents, its Dossier or its
                    // CotisationSocialeType, removes the Simulation as well.
                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
