namespace FenneTix.Fenetres
{
    /// <summary>
    /// Type d'un message de validation métier: seules les erreurs (et les avertissements si demandé)
    /// font échouer ValidationOK.
    /// </summary>
    public enum BusinessObjectValidationMessageType
    {
        Error,
        Warning,
        Information
    }
}
