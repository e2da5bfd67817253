namespace SimulateurPP.FluentModel
{
    /// <summary>
    /// Méthodes à implenter dans les entités base de données pour gérer les sauvegardes, suppressions et erreurs
    /// </summary>
    public interface IEntitiesModel
    {
        /// <summary>
        /// Vérification de la suppression pour l'entité courante
        /// </summary>
        bool VerificationSuppression();
    }

    /// <summary>
    /// Méthode à implémenter pour la sauvegarde dans la base de données
    /// </summary>
    internal interface ISavingChanges
    {
        /// <summary>
        /// Hook meant to be called on an entity just before the context writes changes, letting it
        /// adjust its own fields.
        /// </summary>
        void OnSavingChanges();
    }
}
