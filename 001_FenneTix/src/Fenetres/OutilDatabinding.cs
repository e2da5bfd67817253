using Telerik.WinControls;

namespace FenneTix.Fenetres
{
    /// <summary>
    /// Utilitaire pour le databinding des contrôles.
    /// </summary>
    public static class OutilDatabinding
    {
        /// <summary>
        /// Etat possibles pour le databinding des controles.
        /// </summary>
        public enum EnumDatabindingProperty { Text, Visible, Enabled, Checked, Value, ReadOnly, IsChecked, SelectedDate, NullableSelectedDate, SelectedValue }

        /// <summary>
        /// Ajoute un databinding du contrôle avec le DataSource passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="controlPropertyName">Propriété du contrôl à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        /// <param name="updateMode">Mode de mise à jour du binding.</param>
        public static void AddDataBinding(RadItem control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName, System.Windows.Forms.DataSourceUpdateMode updateMode = System.Windows.Forms.DataSourceUpdateMode.OnValidation)
        {
            // A null control or an empty field name returns without adding a binding and without
            // raising any error.
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // Formatting is enabled, so values pass through the type converters in both
            // directions. The default OnValidation mode writes back to the field only when the
            // control validates, not on every keystroke or change.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true)
            {
                DataSourceUpdateMode = updateMode
            };
            // The binding collection rejects a second binding to the same control property, so
            // each property can be bound only once per control.
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du contrôle avec le DataSource passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="controlPropertyName">Propriété du contrôl à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBinding(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName, System.Windows.Forms.DataSourceUpdateMode updateMode = System.Windows.Forms.DataSourceUpdateMode.OnValidation)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // This is the same binding as the RadItem overload, for standard Windows Forms
            // controls.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true)
            {
                DataSourceUpdateMode = updateMode
            };
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du contrôle avec le DataSource passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="controlPropertyName">Propriété du contrôl à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingCheckbox(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // OnPropertyChanged writes each check change to the field at once, without waiting for
            // the control to validate.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true)
            {
                DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged
            };
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du RadMaskEditBox avec le DataSource de type Decimal passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingDecimal(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // Formatting stays disabled here, so conversion in both directions is left to the
            // decimal Parse and Format handlers. The update mode is the Binding default,
            // OnValidation.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName);
            bind.Parse += Conversion.RadMaskedEditBoxDecimalBindingParse;
            bind.Format += Conversion.RadMaskedEditBoxDecimalBindingFormat;
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du RadMaskEditBox avec le DataSource de type Int32 passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingInteger(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // As for decimals, no built-in formatting is used. Text and Int32 values are converted
            // only by the two handlers.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName);
            bind.Parse += Conversion.RadMaskedEditBoxInt32BindingParse;
            bind.Format += Conversion.RadMaskedEditBoxInt32BindingFormat;
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du RadMaskEditBox avec le DataSource de type Int32? passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingNullableInteger(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName,
            System.Windows.Forms.BindingSource bindingSource, string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // Formatting is enabled and only Parse is attached. Values going to the control use
            // the built-in formatter. The path back to the field uses the nullable Int32 parse
            // handler, so an empty box gives null.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true);
            bind.Parse += Conversion.RadMaskedEditBoxNullableInt32BindingParse;

            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du RadMaskEditBox avec le DataSource de type Decimal? passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingNullableDecimal(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // Formatting is enabled and only Parse is attached, so display uses the built-in
            // formatter. Writing back uses the nullable decimal parse handler.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true);
            bind.Parse += Conversion.RadMaskedEditBoxNullableDecimalBindingParse;

            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Binds a control to a time field through the time Parse and Format handlers, with
        /// formatting disabled and the default OnValidation update mode. A null control or empty
        /// field name adds nothing.
        /// </summary>
        public static void AddDataBindingTime(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName);
            bind.Parse += Conversion.RadMaskedEditBoxTimeBindingParse;
            bind.Format += Conversion.RadMaskedEditBoxTimeBindingFormat;
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Ajoute un databinding du contrôle avec le DataSource passé en paramètres.
        /// </summary>
        /// <param name="control">Contrôle à lier.</param>
        /// <param name="controlPropertyName">Propriété du contrôl à lier.</param>
        /// <param name="bindingSource">DataSource.</param>
        /// <param name="businessObjectFieldName">Nom du champs à lier.</param>
        public static void AddDataBindingSelectedValue(System.Windows.Forms.Control control, EnumDatabindingProperty controlPropertyName, System.Windows.Forms.BindingSource bindingSource,
            string businessObjectFieldName)
        {
            if (control == null || string.IsNullOrEmpty(businessObjectFieldName))
            {
                return;
            }

            // OnPropertyChanged writes the selected value to the field as soon as the selection
            // changes, not when the control validates.
            System.Windows.Forms.Binding bind = new System.Windows.Forms.Binding(GetPropertyName(controlPropertyName), bindingSource, businessObjectFieldName, true)
            {
                DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged
            };
            control.DataBindings.Add(bind);
        }

        /// <summary>
        /// Retourne le nom de la propriété en fonction de l'enumeration.
        /// </summary>
        /// <param name="property">Propriété.</param>
        /// <returns>Nom de la propriété.</returns>
        private static string GetPropertyName(EnumDatabindingProperty property)
        {
            // Each returned name must be the exact name of a property on the bound control, since
            // the binding finds it by name. A name the control lacks makes adding the binding
            // throw.
            string result;
            switch (property)
            {
                case EnumDatabindingProperty.Enabled:
                    result = "Enabled";
                    break;
                case EnumDatabindingProperty.Visible:
                    result = "Visible";
                    break;
                case EnumDatabindingProperty.Text:
                    result = "Text";
                    break;
                case EnumDatabindingProperty.Checked:
                    result = "Checked";
                    break;
                case EnumDatabindingProperty.IsChecked:
                    result = "IsChecked";
                    break;
                case EnumDatabindingProperty.Value:
                    result = "Value";
                    break;
                case EnumDatabindingProperty.ReadOnly:
                    result = "ReadOnly";
                    break;
                case EnumDatabindingProperty.SelectedDate:
                    result = "SelectedDate";
                    break;
                case EnumDatabindingProperty.NullableSelectedDate:
                    result = "NullableSelectedDate";
                    break;
                case EnumDatabindingProperty.SelectedValue:
                    result = "SelectedValue";
                    break;
                // Only values outside the enum's members reach this branch. Every member has a
                // case above, so a new member needs a case here or it maps to an empty property
                // name.
                default:
                    result = string.Empty;
                    break;
            }

            return result;
        }
    }
}
