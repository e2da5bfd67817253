using System;
using System.Linq;
using FenneTix.Fenetre;
using SimulateurPP.FluentModel;

namespace SimulateurPP.Fenetres.Simulation
{
    public partial class FenSimulationRecherche : FenModeleStandard
    {
        /// <summary>
        /// Dossier dont on affiche les simulations, null pour toutes les simulations
        /// </summary>
        private FluentModel.Dossier _Dossier;

        //Nécessaire pour le Designer
        public FenSimulationRecherche()
        {
        }

        /// <summary>
        /// Simulations d'un seul dossier
        /// </summary>
        public FenSimulationRecherche(FluentModel.Dossier dossier) : this()
        {
            _Dossier = dossier;
        }
    }
}
