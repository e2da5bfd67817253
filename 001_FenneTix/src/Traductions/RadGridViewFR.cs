/*
 * Supplies French display text for the grid's built-in UI: filter functions and operators, the
 * custom filter dialog, the filter popup, the column context menu, the conditional formatting
 * dialog, the column chooser, the grouping panel and the expression editor. GetLocalizedString
 * maps each requested string id to its text through a single switch. The provider takes effect
 * only once assigned as the grid's current localization provider. Ids the switch does not list get
 * an empty string.
 */
using Telerik.WinControls.UI.Localization;

namespace FenneTix.Traductions
{
    public class RadGridViewFR : RadGridLocalizationProvider
    {
        /// <summary>
        /// Returns the matched text, or string.Empty for any unlisted id, so such an element shows
        /// blank text rather than the base provider's text; RadMessageBoxFR, by contrast, falls
        /// back to base.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // Case labels must be distinct compile-time constant strings: RadGridStringId members
            // work as labels because they are constants, and a new case whose value equals an
            // existing label, even under another constant name, does not compile.
            switch (id)
            {
                // Filter functions
                case RadGridStringId.FilterFunctionsBetween: return "Entre";
                // Filter function texts are full phrases with spaces, unlike most operator texts
                // below, which run their words together.
                case RadGridStringId.FilterFunctionContains: return "Contient";
                case RadGridStringId.FilterFunctionDoesNotContain: return "Ne contient pas";
                case RadGridStringId.FilterFunctionEndsWith: return "Se termine par";
                case RadGridStringId.FilterFunctionEqualTo: return "Est égal à";
                case RadGridStringId.FilterFunctionGreaterThan: return "Plus grand que";
                case RadGridStringId.FilterFunctionGreaterThanOrEqualTo: return "Plus grand ou égal que";
                case RadGridStringId.FilterFunctionIsEmpty: return "Est vide";
                // Null tests are worded as 'indéfini' (undefined), while the IsEmpty ids use
                // 'vide' (empty).
                case RadGridStringId.FilterFunctionIsNull: return "Est indéfini";
                case RadGridStringId.FilterFunctionLessThan: return "Plus petit que";
                case RadGridStringId.FilterFunctionLessThanOrEqualTo: return "Plus petit ou égal que";
                case RadGridStringId.FilterFunctionNoFilter: return "Aucun filtre";
                case RadGridStringId.FilterFunctionNotBetween: return "N'est pas entre";
                case RadGridStringId.FilterFunctionNotEqualTo: return "N'est pas égal à";
                case RadGridStringId.FilterFunctionNotIsEmpty: return "N'est pas vide";
                case RadGridStringId.FilterFunctionNotIsNull: return "N'est pas indéfini";
                case RadGridStringId.FilterFunctionStartsWith: return "Commence par";
                // Returns 'Sur mesure', the same text as FilterOperatorCustom and
                // CustomFilterMenuItem, so the custom entry reads alike in each place.
                case RadGridStringId.FilterFunctionsCustom: return "Sur mesure";

                // Filter operator text strings
                case RadGridStringId.FilterOperatorBetween: return "Entre";
                // Operator texts from DoesNotContain to LessThanOrEqualTo are single CamelCase
                // words such as 'NeContientPas' or 'EstPlusGrandOuEgal'; from NoFilter onward they
                // are spaced phrases again.
                case RadGridStringId.FilterOperatorContains: return "Contient";
                case RadGridStringId.FilterOperatorDoesNotContain: return "NeContientPas";
                case RadGridStringId.FilterOperatorEndsWith: return "SeTerminePar";
                case RadGridStringId.FilterOperatorEqualTo: return "EstEgal";
                case RadGridStringId.FilterOperatorGreaterThan: return "EstPlusGrand";
                case RadGridStringId.FilterOperatorGreaterThanOrEqualTo: return "EstPlusGrandOuEgal";
                case RadGridStringId.FilterOperatorIsEmpty: return "EstVide";
                case RadGridStringId.FilterOperatorIsNull: return "EstIndéfini";
                case RadGridStringId.FilterOperatorLessThan: return "EstPlusPetitQue";
                case RadGridStringId.FilterOperatorLessThanOrEqualTo: return "EstPlusPetitOuEgal";
                case RadGridStringId.FilterOperatorNoFilter: return "Aucun filtre";
                case RadGridStringId.FilterOperatorNotBetween: return "N'est pas entre";
                case RadGridStringId.FilterOperatorNotEqualTo: return "N'est pas égal";
                case RadGridStringId.FilterOperatorNotIsEmpty: return "N'est pas vide";
                // Reads 'N'est pas nul', while the matching filter function reads 'N'est pas
                // indéfini'.
                case RadGridStringId.FilterOperatorNotIsNull: return "N'est pas nul";
                case RadGridStringId.FilterOperatorStartsWith: return "Commence par";
                // IsLike, NotIsLike, IsContainedIn and NotIsContainedIn have operator texts only;
                // no filter function case is listed for them.
                case RadGridStringId.FilterOperatorIsLike: return "Comme";
                case RadGridStringId.FilterOperatorNotIsLike: return "Pas comme";
                case RadGridStringId.FilterOperatorIsContainedIn: return "Est contenu dans";
                case RadGridStringId.FilterOperatorNotIsContainedIn: return "N'est pas contenu dans";
                case RadGridStringId.FilterOperatorCustom: return "Sur mesure";

                // Custom filter dialog
                case RadGridStringId.CustomFilterMenuItem: return "Sur mesure";
                // Keep the {0} placeholder: whatever is formatted into the caption is lost without
                // it, and an unmatched brace makes String.Format throw if the caption goes through
                // it.
                case RadGridStringId.CustomFilterDialogCaption: return "Filtre de grille [{0}]";
                case RadGridStringId.CustomFilterDialogLabel: return "afficher les lignes où:";
                case RadGridStringId.CustomFilterDialogRbAnd: return "Et";
                case RadGridStringId.CustomFilterDialogRbOr: return "Ou";
                case RadGridStringId.CustomFilterDialogBtnOk: return "OK";
                case RadGridStringId.CustomFilterDialogBtnCancel: return "Annuler";
                case RadGridStringId.CustomFilterDialogCheckBoxNot: return "Pas";
                // Boolean choices in the custom filter dialog: 'Vrai' for true, 'Faux' for false.
                case RadGridStringId.CustomFilterDialogTrue: return "Vrai";
                case RadGridStringId.CustomFilterDialogFalse: return "Faux";

                // Filter popup
                case RadGridStringId.FilterMenuAvailableFilters: return "Filtres disponibles";
                // Search box text reads 'search in progress...'.
                case RadGridStringId.FilterMenuSearchBoxText: return "Recherche en cours...";
                case RadGridStringId.FilterMenuClearFilters: return "Annuler le filtre";
                case RadGridStringId.FilterMenuButtonOK: return "OK";
                case RadGridStringId.FilterMenuButtonCancel: return "Annuler";
                case RadGridStringId.FilterMenuSelectionAll: return "Tout";
                case RadGridStringId.FilterMenuSelectionAllSearched: return "Tous les résultats";
                case RadGridStringId.FilterMenuSelectionNull: return "Indéfini";
                // Returns 'Not Null' in English, unlike SelectionNull above, which returns
                // 'Indéfini'.
                case RadGridStringId.FilterMenuSelectionNotNull: return "Not Null";
                // Keys with no RadGridStringId constant are matched by their literal text,
                // including case and the trailing colon; this one returns its own key unchanged,
                // and the three after it return English day-range labels.
                case "Filter by specific dates:": return "Filter by specific dates:";
                case "FilterFunctionToday": return "Today";
                case "FilterFunctionYesterday": return "Yesterday";
                case "FilterFunctionDuringLast7days": return "During last 7 days";

                // Composite filter:
                case RadGridStringId.FilterLogicalOperatorAnd: return "AND";
                // Composite filter operators return upper-case English keywords: AND, OR, NOT.
                case RadGridStringId.FilterLogicalOperatorOr: return "OR";
                case RadGridStringId.FilterCompositeNotOperator: return "NOT";

                // Column context menu
                case RadGridStringId.DeleteRowMenuItem: return "Supprimer la ligne";
                // Sort items: 'croissant' is ascending, 'décroissant' descending, and
                // ClearSortingMenuItem gives 'Annuler le tri'.
                case RadGridStringId.SortAscendingMenuItem: return "Tri croissant";
                case RadGridStringId.SortDescendingMenuItem: return "Tri décroissant";
                case RadGridStringId.ClearSortingMenuItem: return "Annuler le tri";
                case RadGridStringId.ConditionalFormattingMenuItem: return "Formatage conditionnel";
                case RadGridStringId.GroupByThisColumnMenuItem: return "Grouper sur cette colonne";
                case RadGridStringId.UngroupThisColumn: return "Dégrouper cette colonne";
                case RadGridStringId.ColumnChooserMenuItem: return "Sélection des colonnes";
                case RadGridStringId.HideMenuItem: return "Cacher la colonne";
                case RadGridStringId.HideGroupMenuItem: return "Cacher le groupe";
                // Column and row unpin items share 'Aucun épinglement' (no pinning), so both read
                // the same.
                case RadGridStringId.UnpinMenuItem: return "Aucun épinglement";
                case RadGridStringId.UnpinRowMenuItem: return "Aucun épinglement";
                case RadGridStringId.PinMenuItem: return "Etat épingle";
                case RadGridStringId.PinAtLeftMenuItem: return "Epinglé à gauche";
                case RadGridStringId.PinAtRightMenuItem: return "Epinglé à droite";
                case RadGridStringId.PinAtBottomMenuItem: return "Epinglé en bas";
                case RadGridStringId.PinAtTopMenuItem: return "Epinglé au dessus";
                // 'Largeurs optimales' means optimal widths.
                case RadGridStringId.BestFitMenuItem: return "Largeurs optimales";
                case RadGridStringId.PasteMenuItem: return "Coller";
                case RadGridStringId.EditMenuItem: return "Editer";
                case RadGridStringId.ClearValueMenuItem: return "Effacer la valeur";
                case RadGridStringId.CopyMenuItem: return "Copier";
                case RadGridStringId.CutMenuItem: return "Couper";
                // Prompt for the new-row line: 'click here to add a row'.
                case RadGridStringId.AddNewRowString: return "Cliquer ici pour ajouter une ligne";
                case RadGridStringId.ConditionalFormattingSortAlphabetically: return "Trier les colonnes alphabétiquement";

                // Conditional formatting dialog
                case RadGridStringId.ConditionalFormattingCaption: return "Conditional Formatting Rules Manager";
                // This label and LblName, like the caption above, return English text; the labels
                // from LblType on return French.
                case RadGridStringId.ConditionalFormattingLblColumn: return "Format only cells with";
                case RadGridStringId.ConditionalFormattingLblName: return "Rule name";
                case RadGridStringId.ConditionalFormattingLblType: return "Valeur de la cellule";
                case RadGridStringId.ConditionalFormattingLblValue1: return "Valeur 1";
                case RadGridStringId.ConditionalFormattingLblValue2: return "Valeur 2";
                case RadGridStringId.ConditionalFormattingGrpConditions: return "Règles";
                case RadGridStringId.ConditionalFormattingGrpProperties: return "Propriétés de la règle";
                // ApplyToRow reads 'apply the formatting to the whole row'; ApplyOnSelectedRows
                // reads 'apply the formatting if the row is selected'.
                case RadGridStringId.ConditionalFormattingChkApplyToRow: return "Appliquer le formattage à la ligne entière";
                case RadGridStringId.ConditionalFormattingChkApplyOnSelectedRows: return "Appliquer le formattage si la ligne est sélectionnée";
                case RadGridStringId.ConditionalFormattingBtnAdd: return "Ajouter une nouvelle règle";
                case RadGridStringId.ConditionalFormattingBtnRemove: return "Supprimer";
                case RadGridStringId.ConditionalFormattingBtnOK: return "OK";
                case RadGridStringId.ConditionalFormattingBtnCancel: return "Annuler";
                case RadGridStringId.ConditionalFormattingBtnApply: return "Appliquer";
                case "Rule applies on:": return "Rule applies to";
                case "Condition": return "Condition";
                case "Expression": return "Expression";
                // '[Choose one]' becomes '[Choisir une valeur]' (choose a value).
                case "[Choose one]": return "[Choisir une valeur]";
                // Condition keys spell the comparison in English with [Value1] and [Value2]
                // tokens, and the French texts carry them over as [Valeur1] and [Valeur2]. A key
                // matches only on its exact wording, so 'is greater than or equal [Value1]',
                // without 'to', must stay as written here to keep matching.
                case "equals to [Value1]": return "égal à [Valeur1]";
                case "is not equal to [Value1]": return "n'est pas égal à [Valeur1]";
                case "starts with [Value1]": return "commence par [Valeur1]";
                case "ends with [Value1]": return "finit par [Valeur1]";
                case "contains [Value1]": return "contient [Valeur1]";
                case "does not contain [Value1]": return "ne contient pas [Valeur1]";
                case "is greater than [Value1]": return "est supérieur à [Valeur1]";
                case "is greater than or equal [Value1]": return "est supérieur ou égal à [Valeur1]";
                case "is less than [Value1]": return "est inférieur à [Valeur1]";
                case "is less than or equal to [Value1]": return "est inférieur ou égal à [Valeur1]";
                case "is between [Value1] and [Value2]": return "est compris entre [Valeur1] et [Valeur2]";
                case "is not between [Value1] and [Value2]": return "n'est pas compris entre [Valeur1] et [Valeur2]";
                case RadGridStringId.ConditionalFormattingLblFormat: return "Format";
                case RadGridStringId.ConditionalFormattingBtnExpression: return "Editeur d'expression";
                case RadGridStringId.ConditionalFormattingTextBoxExpression: return "Expression";
                // Property grid captions return the key minus its
                // 'ConditionalFormattingPropertyGrid' prefix, e.g.
                // 'ConditionalFormattingPropertyGridCellBackColor' gives 'CellBackColor'.
                case "ConditionalFormattingPropertyGridCaseSensitive": return "CaseSensitive";
                case "ConditionalFormattingPropertyGridCellBackColor": return "CellBackColor";
                case "ConditionalFormattingPropertyGridCellForeColor": return "CellForeColor";
                case "ConditionalFormattingPropertyGridEnabled": return "Enabled";
                case "ConditionalFormattingPropertyGridRowBackColor": return "RowBackColor";
                case "ConditionalFormattingPropertyGridRowForeColor": return "RowForeColor";
                case "ConditionalFormattingPropertyGridRowTextAlignment": return "RowTextAlignment";
                case "ConditionalFormattingPropertyGridTextAlignment": return "TextAlignment";

                // ColumnChooserForm
                case RadGridStringId.ColumnChooserFormCaption: return "Sélection de colonne";
                // The \n splits the message onto two lines.
                case RadGridStringId.ColumnChooserFormMessage: return "Glisser le titre d'une colonne ici \npour ne plus l'afficher dans la grille.";

                case RadGridStringId.GroupingPanelDefaultMessage: return "Glisser une colonne ici pour regrouper par cette colonne.";
                case RadGridStringId.GroupingPanelHeader: return "Regroupement par:";
                // 'Aucune donnée' means no data.
                case RadGridStringId.NoDataText: return "Aucune donnée";
                // The composite filter error caption and message stay in English.
                case RadGridStringId.CompositeFilterFormErrorCaption: return "Filter Error";
                case RadGridStringId.CompositeFilterFormInvalidFilter: return "The composite filter descriptor is not valid.";

                // Expression editor texts follow: function categories, operators, constants,
                // fields, description, result preview and operator tooltips.
                case RadGridStringId.ExpressionMenuItem: return "Expression";
                case RadGridStringId.ExpressionFormTitle: return "Constructeur d'expression";
                case RadGridStringId.ExpressionFormFunctions: return "Fonctions";
                case RadGridStringId.ExpressionFormFunctionsText: return "Texte";
                case RadGridStringId.ExpressionFormFunctionsAggregate: return "Aggregat";
                case RadGridStringId.ExpressionFormFunctionsDateTime: return "Date-Heure";
                case RadGridStringId.ExpressionFormFunctionsLogical: return "Logique";
                case RadGridStringId.ExpressionFormFunctionsMath: return "Math";
                case RadGridStringId.ExpressionFormFunctionsOther: return "Autre";
                case RadGridStringId.ExpressionFormOperators: return "Opérateurs";
                case RadGridStringId.ExpressionFormConstants: return "Constantes";
                case RadGridStringId.ExpressionFormFields: return "Champs";
                case RadGridStringId.ExpressionFormDescription: return "Description";
                case RadGridStringId.ExpressionFormResultPreview: return "Prévisualisation du résultat";
                case RadGridStringId.ExpressionFormTooltipPlus: return "Plus";
                case RadGridStringId.ExpressionFormTooltipMinus: return "Moins";
                case RadGridStringId.ExpressionFormTooltipMultiply: return "Multiplication";
                case RadGridStringId.ExpressionFormTooltipDivide: return "Division";
                case RadGridStringId.ExpressionFormTooltipModulo: return "Modulo";
                case RadGridStringId.ExpressionFormTooltipEqual: return "Egual";
                case RadGridStringId.ExpressionFormTooltipNotEqual: return "Pas égal";
                case RadGridStringId.ExpressionFormTooltipLess: return "Inférieur";
                case RadGridStringId.ExpressionFormTooltipLessOrEqual: return "Inférieur ou égal";
                case RadGridStringId.ExpressionFormTooltipGreaterOrEqual: return "Supérieur ou égal";
                case RadGridStringId.ExpressionFormTooltipGreater: return "Supérieur";
                // The escaped quotes put ET, OU and NON inside double quotes in the tooltip text.
                case RadGridStringId.ExpressionFormTooltipAnd: return "\"ET\" logique";
                case RadGridStringId.ExpressionFormTooltipOr: return "\"OU\" logique";
                case RadGridStringId.ExpressionFormTooltipNot: return "\"NON\" logique";
                // The And, Or and Not buttons get an empty caption, so they show no text of their
                // own.
                case RadGridStringId.ExpressionFormAndButton: return string.Empty;
                case RadGridStringId.ExpressionFormOrButton: return string.Empty;
                case RadGridStringId.ExpressionFormNotButton: return string.Empty;
                case RadGridStringId.ExpressionFormOKButton: return "OK";
                case RadGridStringId.ExpressionFormCancelButton: return "Annuler";
                // 'Respecter la casse' means match case.
                case RadGridStringId.SearchRowMatchCase: return "Respecter la casse";

                // Every id not listed above yields an empty string.
                default: return string.Empty;
            }
        }
    }
}
