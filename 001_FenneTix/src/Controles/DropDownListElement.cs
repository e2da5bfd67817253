namespace FenneTix.Controles
{
    /// <summary>
    /// Elément affichable d'une liste déroulante remplie par RadDropDownListTools: la valeur
    /// (ValueMember "Value") et le texte affiché (DisplayMember "Display").
    /// </summary>
    public class DropDownListElement
    {
        public DropDownListElement(object value, string display)
        {
            Value = value;
            Display = display;
        }

        public object Value { get; set; }
        public string Display { get; set; }
    }
}
