namespace SimulateurPP.FluentModel
{
    /// <summary>
    /// Types détaillés des cotisations sociales
    /// </summary>
    public enum EnumCotisationSocialeType
    {
        /// <summary>
        /// Explicit values start at 1, so a default of 0 never maps to a valid contribution type;
        /// stored values must not be renumbered.
        /// </summary>
        IndependantTitrePrincipal = 1,
        IndependantTitreAccessoire = 2,
        ConjointAidant = 3,
        PensionneActiviteAutorisee = 4
    }
}
