using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Migrations
{
    /// <summary>
    /// La limite minimale du titre accessoire était enregistrée sous la clé CotiSoc.Principal.LimiteMin (le groupe
    /// Principal n'a pas de limite minimale): la ligne déjà enregistrée prend la clé CotiSoc.Accessoire.LimiteMin.
    /// </summary>
    [DbContext(typeof(SimulateurPPContexte))]
    [Migration("20200418080000_ParametreAccessoireLimiteMin")]
    public class ParametreAccessoireLimiteMin : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("UPDATE Application_Parametre SET Nom = 'CotiSoc.Accessoire.LimiteMin' WHERE Nom = 'CotiSoc.Principal.LimiteMin'");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("UPDATE Application_Parametre SET Nom = 'CotiSoc.Principal.LimiteMin' WHERE Nom = 'CotiSoc.Accessoire.LimiteMin'");
        }
    }
}
