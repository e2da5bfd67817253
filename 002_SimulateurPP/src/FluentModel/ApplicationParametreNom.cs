namespace SimulateurPP.FluentModel
{
    /// <summary>
    /// Holds only read-only properties that return fixed dotted key strings, so callers share one
    /// spelling of each parameter key instead of repeating literals; changing a returned string
    /// changes the key every caller uses.
    /// </summary>
    public static class ApplicationParametreNom
    {
        /// <summary>
        /// Keys follow the pattern CotiSoc, then a group (Principal, Accessoire, Conjoint or
        /// Pensionne), then a field name, separated by dots.
        /// </summary>
        public static string CotiSocPrincipalMontant { get { return "CotiSoc.Principal.Montant"; } }

        public static string CotiSocPrincipalLimiteMax { get { return "CotiSoc.Principal.LimiteMax"; } }

        public static string CotiSocPrincipalPourcentageApresLimiteMax { get { return "CotiSoc.Principal.PourcentageApresLimiteMax"; } }

        public static string CotiSocAccessoireMontant { get { return "CotiSoc.Accessoire.Montant"; } }

        public static string CotiSocAccessoireLimiteMin { get { return "CotiSoc.Accessoire.LimiteMin"; } }

        public static string CotiSocAccessoireMontantAvantLimite { get { return "CotiSoc.Accessoire.MontantAvantLimite"; } }

        public static string CotiSocAccessoirePourcentageApresLimiteMax { get { return "CotiSoc.Accessoire.PourcentageApresLimiteMax"; } }

        public static string CotiSocConjointMontant { get { return "CotiSoc.Conjoint.Montant"; } }

        public static string CotiSocConjointLimiteMax { get { return "CotiSoc.Conjoint.LimiteMax"; } }

        public static string CotiSocConjointPourcentageApresLimiteMax { get { return "CotiSoc.Conjoint.PourcentageApresLimiteMax"; } }

        /// <summary>
        /// The Pensionne group has both LimiteMin and LimiteMax keys but no Montant key.
        /// </summary>
        public static string CotiSocPensionneLimiteMin { get { return "CotiSoc.Pensionne.LimiteMin"; } }

        public static string CotiSocPensionneLimiteMax { get { return "CotiSoc.Pensionne.LimiteMax"; } }

        public static string CotiSocPensionnePourcentageApresLimiteMax { get { return "CotiSoc.Pensionne.PourcentageApresLimiteMax"; } }

        /// <summary>
        /// This key has no group part, so it sits directly under CotiSoc.
        /// </summary>
        public static string CotiSocMontantMaxAnnuel { get { return "CotiSoc.MontantMaxAnnuel"; } }
    }
}
