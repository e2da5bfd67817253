namespace SimulateurPP.Properties {
    /// <summary>
    /// Strongly typed access to the images of Resources.resx (blank placeholders) used by the command bar.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and reused after that. The null check
                // takes no lock, so simultaneous first calls may each build one.
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("SimulateurPP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject gives null for a name that is absent from Resources.resx, so the property
        /// returns null. A resource of another type throws InvalidCastException on this cast.
        /// </summary>
        private static System.Drawing.Bitmap Image(string name) {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static System.Drawing.Bitmap Action_edit_add_icon32 => Image("Action_edit_add_icon32");
        internal static System.Drawing.Bitmap Actions_document_edit_icon32 => Image("Actions_document_edit_icon32");
        internal static System.Drawing.Bitmap Actions_edit_copy_32 => Image("Actions_edit_copy_32");
        internal static System.Drawing.Bitmap Actions_edit_delete_icon32 => Image("Actions_edit_delete_icon32");
        internal static System.Drawing.Bitmap cog_32 => Image("cog_32");
        internal static System.Drawing.Bitmap export_excel_32 => Image("export_excel_32");
        internal static System.Drawing.Bitmap magnifier_32 => Image("magnifier_32");
        internal static System.Drawing.Bitmap printer_32 => Image("printer_32");
        internal static System.Drawing.Bitmap table_refresh_32 => Image("table_refresh_32");
    }
}
