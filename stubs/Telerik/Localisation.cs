// Stand-in for Telerik UI for WinForms localization providers (grid, message box, wizard texts).
namespace Telerik.WinControls.Localization
{
    /// <summary>Fournisseur de textes : les contrôles lisent leurs textes dans CurrentProvider.</summary>
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        private static T _current;
        public static T CurrentProvider
        {
            // Unlike Telerik's providers, each provider here has its own stored instance, because
            // the static field exists once per closed generic type.
            get => _current ?? (_current = (T)Activator.CreateInstance(typeof(T)));
            set => _current = value;
        }
        /// <summary>Texte par défaut (anglais) pour un identifiant ; vide s'il n'est pas connu.</summary>
        public virtual string GetLocalizedString(string id) => TextesParDefaut.TryGetValue(id, out var t) ? t : string.Empty;
        protected virtual IDictionary<string, string> TextesParDefaut => new Dictionary<string, string>();
    }
}

namespace Telerik.WinControls
{
    using Telerik.WinControls.Localization;

    public static class RadMessageStringID
    {
        public const string Abort = "Abort", Cancel = "Cancel", Ignore = "Ignore", No = "No", OK = "OK", Retry = "Retry", Yes = "Yes", DetailsButton = "DetailsButton";
    }

    public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider>
    {
        private static readonly Dictionary<string, string> _textes = new Dictionary<string, string>
        {
            [RadMessageStringID.Abort] = "Abort", [RadMessageStringID.Cancel] = "Cancel", [RadMessageStringID.Ignore] = "Ignore",
            [RadMessageStringID.No] = "No", [RadMessageStringID.OK] = "OK", [RadMessageStringID.Retry] = "Retry", [RadMessageStringID.Yes] = "Yes",
        };
        protected override IDictionary<string, string> TextesParDefaut => _textes;
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Localization;

    public static class RadWizardStrings
    {
        public const string BackButtonText = "BackButtonText", NextButtonText = "NextButtonText", CancelButtonText = "CancelButtonText", FinishButtonText = "FinishButtonText", HelpButtonText = "HelpButtonText";
    }

    /// <summary>
    /// Every wizard text is an empty string in this stub, because no defaults are listed. Telerik's
    /// wizard provider returns English button captions instead.
    /// </summary>
    public class RadWizardLocalizationProvider : LocalizationProvider<RadWizardLocalizationProvider> { }
}

namespace Telerik.WinControls.UI.Localization
{
    using Telerik.WinControls.Localization;

    /// <summary>Identifiants des textes de la grille (la valeur est le nom).</summary>
    public static class RadGridStringId
    {
        public const string AddNewRowString = "AddNewRowString", BestFitMenuItem = "BestFitMenuItem", ClearSortingMenuItem = "ClearSortingMenuItem", ClearValueMenuItem = "ClearValueMenuItem", ColumnChooserFormCaption = "ColumnChooserFormCaption";
        public const string ColumnChooserFormMessage = "ColumnChooserFormMessage", ColumnChooserMenuItem = "ColumnChooserMenuItem", CompositeFilterFormErrorCaption = "CompositeFilterFormErrorCaption", CompositeFilterFormInvalidFilter = "CompositeFilterFormInvalidFilter", ConditionalFormattingBtnAdd = "ConditionalFormattingBtnAdd";
        public const string ConditionalFormattingBtnApply = "ConditionalFormattingBtnApply", ConditionalFormattingBtnCancel = "ConditionalFormattingBtnCancel", ConditionalFormattingBtnExpression = "ConditionalFormattingBtnExpression", ConditionalFormattingBtnOK = "ConditionalFormattingBtnOK", ConditionalFormattingBtnRemove = "ConditionalFormattingBtnRemove";
        public const string ConditionalFormattingCaption = "ConditionalFormattingCaption", ConditionalFormattingChkApplyOnSelectedRows = "ConditionalFormattingChkApplyOnSelectedRows", ConditionalFormattingChkApplyToRow = "ConditionalFormattingChkApplyToRow", ConditionalFormattingGrpConditions = "ConditionalFormattingGrpConditions", ConditionalFormattingGrpProperties = "ConditionalFormattingGrpProperties";
        public const string ConditionalFormattingLblColumn = "ConditionalFormattingLblColumn", ConditionalFormattingLblFormat = "ConditionalFormattingLblFormat", ConditionalFormattingLblName = "ConditionalFormattingLblName", ConditionalFormattingLblType = "ConditionalFormattingLblType", ConditionalFormattingLblValue1 = "ConditionalFormattingLblValue1";
        public const string ConditionalFormattingLblValue2 = "ConditionalFormattingLblValue2", ConditionalFormattingMenuItem = "ConditionalFormattingMenuItem", ConditionalFormattingSortAlphabetically = "ConditionalFormattingSortAlphabetically", ConditionalFormattingTextBoxExpression = "ConditionalFormattingTextBoxExpression", CopyMenuItem = "CopyMenuItem";
        public const string CustomFilterDialogBtnCancel = "CustomFilterDialogBtnCancel", CustomFilterDialogBtnOk = "CustomFilterDialogBtnOk", CustomFilterDialogCaption = "CustomFilterDialogCaption", CustomFilterDialogCheckBoxNot = "CustomFilterDialogCheckBoxNot", CustomFilterDialogFalse = "CustomFilterDialogFalse";
        public const string CustomFilterDialogLabel = "CustomFilterDialogLabel", CustomFilterDialogRbAnd = "CustomFilterDialogRbAnd", CustomFilterDialogRbOr = "CustomFilterDialogRbOr", CustomFilterDialogTrue = "CustomFilterDialogTrue", CustomFilterMenuItem = "CustomFilterMenuItem";
        public const string CutMenuItem = "CutMenuItem", DeleteRowMenuItem = "DeleteRowMenuItem", EditMenuItem = "EditMenuItem", ExpressionFormAndButton = "ExpressionFormAndButton", ExpressionFormCancelButton = "ExpressionFormCancelButton";
        public const string ExpressionFormConstants = "ExpressionFormConstants", ExpressionFormDescription = "ExpressionFormDescription", ExpressionFormFields = "ExpressionFormFields", ExpressionFormFunctions = "ExpressionFormFunctions", ExpressionFormFunctionsAggregate = "ExpressionFormFunctionsAggregate";
        public const string ExpressionFormFunctionsDateTime = "ExpressionFormFunctionsDateTime", ExpressionFormFunctionsLogical = "ExpressionFormFunctionsLogical", ExpressionFormFunctionsMath = "ExpressionFormFunctionsMath", ExpressionFormFunctionsOther = "ExpressionFormFunctionsOther", ExpressionFormFunctionsText = "ExpressionFormFunctionsText";
        public const string ExpressionFormNotButton = "ExpressionFormNotButton", ExpressionFormOKButton = "ExpressionFormOKButton", ExpressionFormOperators = "ExpressionFormOperators", ExpressionFormOrButton = "ExpressionFormOrButton", ExpressionFormResultPreview = "ExpressionFormResultPreview";
        public const string ExpressionFormTitle = "ExpressionFormTitle", ExpressionFormTooltipAnd = "ExpressionFormTooltipAnd", ExpressionFormTooltipDivide = "ExpressionFormTooltipDivide", ExpressionFormTooltipEqual = "ExpressionFormTooltipEqual", ExpressionFormTooltipGreater = "ExpressionFormTooltipGreater";
        public const string ExpressionFormTooltipGreaterOrEqual = "ExpressionFormTooltipGreaterOrEqual", ExpressionFormTooltipLess = "ExpressionFormTooltipLess", ExpressionFormTooltipLessOrEqual = "ExpressionFormTooltipLessOrEqual", ExpressionFormTooltipMinus = "ExpressionFormTooltipMinus", ExpressionFormTooltipModulo = "ExpressionFormTooltipModulo";
        public const string ExpressionFormTooltipMultiply = "ExpressionFormTooltipMultiply", ExpressionFormTooltipNot = "ExpressionFormTooltipNot", ExpressionFormTooltipNotEqual = "ExpressionFormTooltipNotEqual", ExpressionFormTooltipOr = "ExpressionFormTooltipOr", ExpressionFormTooltipPlus = "ExpressionFormTooltipPlus";
        public const string ExpressionMenuItem = "ExpressionMenuItem", FilterCompositeNotOperator = "FilterCompositeNotOperator", FilterFunctionContains = "FilterFunctionContains", FilterFunctionDoesNotContain = "FilterFunctionDoesNotContain", FilterFunctionEndsWith = "FilterFunctionEndsWith";
        public const string FilterFunctionEqualTo = "FilterFunctionEqualTo", FilterFunctionGreaterThan = "FilterFunctionGreaterThan", FilterFunctionGreaterThanOrEqualTo = "FilterFunctionGreaterThanOrEqualTo", FilterFunctionIsEmpty = "FilterFunctionIsEmpty", FilterFunctionIsNull = "FilterFunctionIsNull";
        public const string FilterFunctionLessThan = "FilterFunctionLessThan", FilterFunctionLessThanOrEqualTo = "FilterFunctionLessThanOrEqualTo", FilterFunctionNoFilter = "FilterFunctionNoFilter", FilterFunctionNotBetween = "FilterFunctionNotBetween", FilterFunctionNotEqualTo = "FilterFunctionNotEqualTo";
        public const string FilterFunctionNotIsEmpty = "FilterFunctionNotIsEmpty", FilterFunctionNotIsNull = "FilterFunctionNotIsNull", FilterFunctionStartsWith = "FilterFunctionStartsWith", FilterFunctionsBetween = "FilterFunctionsBetween", FilterFunctionsCustom = "FilterFunctionsCustom";
        public const string FilterLogicalOperatorAnd = "FilterLogicalOperatorAnd", FilterLogicalOperatorOr = "FilterLogicalOperatorOr", FilterMenuAvailableFilters = "FilterMenuAvailableFilters", FilterMenuButtonCancel = "FilterMenuButtonCancel", FilterMenuButtonOK = "FilterMenuButtonOK";
        public const string FilterMenuClearFilters = "FilterMenuClearFilters", FilterMenuSearchBoxText = "FilterMenuSearchBoxText", FilterMenuSelectionAll = "FilterMenuSelectionAll", FilterMenuSelectionAllSearched = "FilterMenuSelectionAllSearched", FilterMenuSelectionNotNull = "FilterMenuSelectionNotNull";
        public const string FilterMenuSelectionNull = "FilterMenuSelectionNull", FilterOperatorBetween = "FilterOperatorBetween", FilterOperatorContains = "FilterOperatorContains", FilterOperatorCustom = "FilterOperatorCustom", FilterOperatorDoesNotContain = "FilterOperatorDoesNotContain";
        public const string FilterOperatorEndsWith = "FilterOperatorEndsWith", FilterOperatorEqualTo = "FilterOperatorEqualTo", FilterOperatorGreaterThan = "FilterOperatorGreaterThan", FilterOperatorGreaterThanOrEqualTo = "FilterOperatorGreaterThanOrEqualTo", FilterOperatorIsContainedIn = "FilterOperatorIsContainedIn";
        public const string FilterOperatorIsEmpty = "FilterOperatorIsEmpty", FilterOperatorIsLike = "FilterOperatorIsLike", FilterOperatorIsNull = "FilterOperatorIsNull", FilterOperatorLessThan = "FilterOperatorLessThan", FilterOperatorLessThanOrEqualTo = "FilterOperatorLessThanOrEqualTo";
        public const string FilterOperatorNoFilter = "FilterOperatorNoFilter", FilterOperatorNotBetween = "FilterOperatorNotBetween", FilterOperatorNotEqualTo = "FilterOperatorNotEqualTo", FilterOperatorNotIsContainedIn = "FilterOperatorNotIsContainedIn", FilterOperatorNotIsEmpty = "FilterOperatorNotIsEmpty";
        public const string FilterOperatorNotIsLike = "FilterOperatorNotIsLike", FilterOperatorNotIsNull = "FilterOperatorNotIsNull", FilterOperatorStartsWith = "FilterOperatorStartsWith", GroupByThisColumnMenuItem = "GroupByThisColumnMenuItem", GroupingPanelDefaultMessage = "GroupingPanelDefaultMessage";
        public const string GroupingPanelHeader = "GroupingPanelHeader", HideGroupMenuItem = "HideGroupMenuItem", HideMenuItem = "HideMenuItem", NoDataText = "NoDataText", PasteMenuItem = "PasteMenuItem";
        public const string PinAtBottomMenuItem = "PinAtBottomMenuItem", PinAtLeftMenuItem = "PinAtLeftMenuItem", PinAtRightMenuItem = "PinAtRightMenuItem", PinAtTopMenuItem = "PinAtTopMenuItem", PinMenuItem = "PinMenuItem";
        public const string SearchRowMatchCase = "SearchRowMatchCase", SortAscendingMenuItem = "SortAscendingMenuItem", SortDescendingMenuItem = "SortDescendingMenuItem", UngroupThisColumn = "UngroupThisColumn", UnpinMenuItem = "UnpinMenuItem";
        public const string UnpinRowMenuItem = "UnpinRowMenuItem";
    }

    public class RadGridLocalizationProvider : LocalizationProvider<RadGridLocalizationProvider>
    {
        /// <summary>
        /// Only these seven grid ids have a text in this stub. Any other id, such as
        /// FilterOperatorEqualTo, gives an empty string, while Telerik supplies English text for
        /// every id.
        /// </summary>
        private static readonly Dictionary<string, string> _textes = new Dictionary<string, string>
        {
            [RadGridStringId.NoDataText] = "No data to display", [RadGridStringId.CopyMenuItem] = "Copy",
            [RadGridStringId.SortAscendingMenuItem] = "Sort Ascending", [RadGridStringId.SortDescendingMenuItem] = "Sort Descending",
            [RadGridStringId.ClearSortingMenuItem] = "Clear Sorting", [RadGridStringId.HideMenuItem] = "Hide Column",
            [RadGridStringId.BestFitMenuItem] = "Best Fit",
        };
        protected override IDictionary<string, string> TextesParDefaut => _textes;
    }
}
