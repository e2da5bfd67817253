namespace FenneTix.Fenetres
{
    /// <summary>
    /// Mode d'ouverture d'une fenêtre de saisie (les deux écritures sont utilisées par les fenêtres).
    /// </summary>
    public enum FenêtreModeOuverture
    {
        Défaut,
        Création,
        Modification,
        Consultation,
        Consulter,
        DocumentationTraçabilité,
        CREATION,
        MODIFICATION,
        CONSULTATION,
        DUPLICATION
    }
}
