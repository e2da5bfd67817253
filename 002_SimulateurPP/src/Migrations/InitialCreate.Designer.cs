using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SimulateurPP.FluentModel;
using System;

namespace SimulateurPP.Migrations
{
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20190514131152_InitialCreate")]
    partial class InitialCreate
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.4-servicing-10062");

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

            modelBuilder.Entity("SimulateurPP.FluentModel.Simulation", b =>
                {
                    b.HasOne("SimulateurPP.FluentModel.Dossier", "Dossier")
                        .WithMany("Simulations")
                        .HasForeignKey("DossierID")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
