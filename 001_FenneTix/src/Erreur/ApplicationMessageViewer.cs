using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenneTix;
using FenneTix.Erreur;
using System.IO;
using Telerik.WinControls.UI;
using Telerik.WinControls.Export;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;

namespace FenneTix.Erreur
{
    [Docking(DockingBehavior.Ask)]
    public partial class ApplicationMessageViewer : UserControl
    {
        public ApplicationMessageViewer()
        {
            InitializeComponent();
            // Image order must follow the numeric values of ApplicationMessageType.Types, since
            // both lists are indexed by (int)type in SetTypeSelectionButtons and
            // MasterTemplate_CellFormatting.
            _ImageList32px = new ImageList();
            _ImageList32px.Images.Add(new Bitmap(Properties.Resources.message_info_32));
            _ImageList32px.Images.Add(new Bitmap(Properties.Resources.message_accept_32));
            _ImageList32px.Images.Add(new Bitmap(Properties.Resources.message_warning_32));
            _ImageList32px.Images.Add(new Bitmap(Properties.Resources.message_error_32));
            _ImageList16px = new ImageList();
            _ImageList16px.Images.Add(new Bitmap(Properties.Resources.message_info_16));
            _ImageList16px.Images.Add(new Bitmap(Properties.Resources.message_accept_16));
            _ImageList16px.Images.Add(new Bitmap(Properties.Resources.message_warning_16));
            _ImageList16px.Images.Add(new Bitmap(Properties.Resources.message_error_16));
            _messages = new ApplicationMessages();
        }
        public enum TypeSelectionDisplayModes
        {
            /// <summary>
            /// Each value equals the icon size in pixels.
            /// </summary>
            Small = 16,
            Medium = 32
        }

        TypeSelectionDisplayModes _typeSelectionDisplayMode = TypeSelectionDisplayModes.Small;
        /// <summary>
        /// One slot per message type, indexed by (int)type and by the TypeIndex cell, so a type
        /// value outside 0..3 throws IndexOutOfRangeException.
        /// </summary>
        bool[] _typesVisibility = new bool[4];
        List<ApplicationMessageType.Types> _types = new List<ApplicationMessageType.Types>();
        private ImageList _ImageList32px;
        private ImageList _ImageList16px;
        private ApplicationMessages _messages = new ApplicationMessages();
        private bool _enableSelectAllTypes = true;
        private bool _showTitleColumn = true;
        #region Events

        // Create the OnSelectionChanged method to raise the event
        // using the method name 'On' followed by the event name.
        [Category("Configuration"),
        Browsable(true),
        Description("Fire when the current selection changes")]
        public event SelectionChangedHandler SelectionChanged;
        public delegate void SelectionChangedHandler(object sender, EventArgs e);

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            // Copy the event to a local variable in a thread-safe way.
            SelectionChangedHandler handler = SelectionChanged;

            // Raise the event.
            if (handler != null)
                handler(this, e);
        }
        // Wire up the RadGridView control's SelectionChanged 
        // event to the OnSelectionChanged method.
        private void GvMessagesSelectionChanged(object sender, EventArgs e)
        {
            // Raise the SelectionChanged event. 
            OnSelectionChanged(e);
        }

        #endregion
        #region Propriétés

        /// <summary>
        /// Gets or sets a value indicating whether the user is allowed to select more than one row at a time.
        /// </summary>
        [Category("Configuration"),
        Browsable(true),
         Description("Gets or sets a value indicating whether the user is allowed to select more than one row at a time.")]
        public bool MultiSelect { get { return gvMessages.MultiSelect; } set { gvMessages.MultiSelect = value; } }
        /// <summary>
        /// Gets a collection that contains the selected table view rows.
        /// </summary>
        public GridViewSelectedRowsCollection SelectedRows { get { return gvMessages.SelectedRows; } }

        /// <summary>
        /// Gets and sets ApplicationMessages.
        /// </summary>
        public ApplicationMessages ApplicationMessages
        {
            get
            {
                return _messages;
            }
            set
            {
                // Setting null empties the grid; AddApplicationMessage then starts a new
                // collection.
                _messages = value;
                // Rebinding resets filters, selection and the type toggles.
                ObjectsToControls();
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether type selection button are displayed.
        /// </summary>
        [Category("Configuration"),
        Browsable(true),
         Description("Enabling or Disabling the type selection buttons.")]
        public bool EnableTypeSelectionDisplay { get { return toolStripTypeSelectionDisplay.Visible; } set { toolStripTypeSelectionDisplay.Visible = value; } }
        /// <summary>
        /// Gets or sets a value indicating whether filtering is enabled.
        /// </summary>
        [Category("Configuration"),
        Browsable(true),
         Description("Enabling or Disabling the filter content.")]
        public bool EnableFiltering { get { return gvMessages.EnableFiltering; } set { gvMessages.EnableFiltering = value; SetTypeSelectionButtons(); ShowSelectedTypeRows(); } }
        /// <summary>
        /// Gets or sets the size of the button images .
        /// </summary>
        [Category("Configuration"),
        Browsable(true),
         Description("Enabling or Disabling the type selection buttons.")]
        public TypeSelectionDisplayModes TypeSelectionDisplayMode { get { return _typeSelectionDisplayMode; } set { _typeSelectionDisplayMode = value; } }
        /// <summary>
        /// Gets or sets a value indicating whether the title column is shown.
        /// </summary>
        [Category("Configuration"),
        Browsable(true),
        Description("Show or hide title column.")]
        public bool ShowTitleColumn { get { return _showTitleColumn; } set { _showTitleColumn = value; ShowHideTitleColumn(); } }

        #endregion
        #region Functions

        /// <summary>
        /// Function to add a applicationMessage.
        /// </summary>
        /// <param name="applicationMessage">Add this application message.</param>
        public void AddApplicationMessage(ApplicationMessage applicationMessage)
        {
            // Recovers from ApplicationMessages having been set to null.
            if (_messages == null)
            {
                _messages = new ApplicationMessages();
            }
            _messages.Add(applicationMessage);
            // The whole grid and toolbar are rebuilt on every add, so the user's type toggles are
            // reset each time.
            ObjectsToControls();
        }
        /// <summary>
        /// Function to add a applicationMessage.
        /// </summary>
        /// <param name="text">Add this text.</param>
        /// <param name="caption">Add this Title.</param>
        /// <param name="type">Add this MessageType.</param>
        public void AddApplicationMessage(string text, string caption, ApplicationMessageType.Types type)
        {
            AddApplicationMessage(new ApplicationMessage(text, caption, type, ""));
        }
        /// <summary>
        /// Caller handlers are attached alongside the internal completion handler, which opens the
        /// file when OpenFile is true.
        /// </summary>
        public void ExportMessages(Boolean OpenFile = true, ProgressChangedEventHandler ProgressionHandler = null, AsyncCompletedEventHandler CompletedHandler = null)
        {

            // export document temporary file name
            string fileName = Path.GetTempPath() + Guid.NewGuid().ToString() + ".xlsx";

            // get GridViewSpreadExport class
            GridViewSpreadExport spreadExporter = new GridViewSpreadExport(gvMessages);

            // grid view is bounded to the spread exporter
            spreadExporter.RadGridViewToExport = this.gvMessages;

            // set export format to .xlsx (Excel 2007 and newer formats)
            spreadExporter.ExportFormat = SpreadExportFormat.Xlsx;

            // export without styles, fonts and colors
            spreadExporter.ExportVisualSettings = false;

            // export as a new sheet in the file
            spreadExporter.FileExportMode = FileExportMode.NewSheetInExistingFile;

            // Handle the progress event to display the export's progress
            if (ProgressionHandler != null)
            {
                spreadExporter.AsyncExportProgressChanged += ProgressionHandler;
            }

            if (CompletedHandler != null)
            {
                spreadExporter.AsyncExportCompleted += CompletedHandler;
            }
            // Handle the complete event to display the result; each export passes its own file
            // and flag, so a later export cannot change what an earlier one opens.
            spreadExporter.AsyncExportCompleted += (s, e) => spreadExporter_AsyncExportCompleted(fileName, OpenFile);

            // get spread exporter renderer
            SpreadExportRenderer renderer = new SpreadExportRenderer();

            // start spread exporting
            spreadExporter.RunExportAsync(fileName, renderer);
        }

        #endregion
        #region Fonctions privées

        private void spreadExporter_AsyncExportCompleted(string exportFileName, bool exportFileOpen)
        {
            // Opens the file only when asked and a name was given.
            if ((exportFileOpen) && (!string.IsNullOrEmpty(exportFileName)))
                Fichier.DemarrerProcessWindows(exportFileName);
        }

        private void Clear()
        {
            // Detaches the current binding before rebinding; with a null collection the grid stays
            // empty.
            gvMessages.DataSource = null;
        }

        private void ObjectsToControls()
        {
            Clear();
            if (_messages == null) return;
            // Filters are cleared after binding so no earlier filter hides new rows.
            gvMessages.DataSource = _messages;
            gvMessages.FilterDescriptors.Clear();
            gvMessages.BestFitColumns();
            gvMessages.ClearSelection();
            // Must run before ShowSelectedTypeRows, which reads the _typesVisibility flags set
            // here.
            SetTypeSelectionButtons();
            ShowSelectedTypeRows();
        }
        private void SetTypeSelectionButtons()
        {
            // Fixed display order of the buttons, independent of the enum order used for images.
            _types.Clear();
            _types.Add(ApplicationMessageType.Types.Error);
            _types.Add(ApplicationMessageType.Types.Warning);
            _types.Add(ApplicationMessageType.Types.Message);
            _types.Add(ApplicationMessageType.Types.Confirmation);

            ImageList imageList;

            switch (_typeSelectionDisplayMode)
            {
                case TypeSelectionDisplayModes.Small:
                    {
                        imageList = _ImageList16px;
                        break;
                    }
                case TypeSelectionDisplayModes.Medium:
                // Any unlisted mode falls back to the 32 px icons.
                default:
                    {
                        imageList = _ImageList32px;
                        break;
                    }

            }
            // The toolbar is rebuilt from scratch, so no previous buttons or separators remain.
            toolStripTypeSelectionDisplay.Items.Clear();
            foreach (ApplicationMessageType.Types type in _types)
            {
                ToolStripButton tbSelectType = new ToolStripButton();
                int count = 0;
                if (_messages != null) { count = _messages.CountType(type); }
                // Images are picked by enum value, not by position in _types.
                tbSelectType.Image = imageList.Images[(int)type];
                tbSelectType.ImageScaling = ToolStripItemImageScaling.None;
                tbSelectType.Name = type.ToString();
                // The tag carries the type index that ToolStripButtonClick uses to update
                // _typesVisibility.
                tbSelectType.Tag = (int)type;
                // Label shows the type name with its count, e.g. "name (3)" for three messages.
                tbSelectType.Text = ApplicationMessageType.Name(type, "FR") + " (" + count.ToString() + ")";
                tbSelectType.Click += ToolStripButtonClick;
                // Types with no messages start unchecked, so their rows are hidden until toggled.
                tbSelectType.Checked = (count > 0);
                _typesVisibility[(int)tbSelectType.Tag] = tbSelectType.Checked;
                // When all-type selection is disabled, buttons for empty types are not shown at
                // all.
                if (!_enableSelectAllTypes)
                {
                    tbSelectType.Visible = (count > 0);
                }
                // A separator goes before every button except the first.
                if (toolStripTypeSelectionDisplay.Items.Count > 0)
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    separator.Name = "toolStripSeparator" + ((int)type).ToString();
                    separator.Size = new System.Drawing.Size(6, 39);
                    toolStripTypeSelectionDisplay.Items.Add(separator);
                }
                toolStripTypeSelectionDisplay.Items.Add(tbSelectType);
            }
        }
        private void ToolStripButtonClick(object sender, EventArgs e)
        {
            ToolStripButton tbSelectType = (ToolStripButton)sender;
            // Toggles the type and reapplies row visibility for all rows.
            tbSelectType.Checked = !tbSelectType.Checked;
            _typesVisibility[(int)tbSelectType.Tag] = tbSelectType.Checked;
            ShowSelectedTypeRows();
        }
        private void ShowSelectedTypeRows()
        {
            foreach (GridViewRowInfo viewrow in gvMessages.Rows)
            {
                // Depends on the hidden TypeIndex column staying bound in the grid; it holds the
                // type as an index into _typesVisibility.
                viewrow.IsVisible = _typesVisibility[(int)viewrow.Cells["TypeIndex"].Value];
            }
            // Refits columns since hiding rows can change the widest content.
            gvMessages.BestFitColumns();
        }

        private void MasterTemplate_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Only the Type image column gets an icon, always from the 16 px list whatever the
            // display mode.
            if (e.CellElement is GridImageCellElement)
            {
                e.CellElement.Image =
                    _ImageList16px.Images[(int)e.Row.Cells["TypeIndex"].Value];
            }

        }
        private void ShowHideTitleColumn()
        {
            // "Titre" is the column Name set in the designer, not its FieldName.
            gvMessages.Columns["Titre"].IsVisible = _showTitleColumn;
        }
        #endregion

        private void gvMessages_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            GridCellElement cell = e.ContextMenuProvider as GridCellElement;
            // The export menu is offered only on data cells; filter and header rows keep the
            // grid's own menu.
            if (cell == null ||
                cell.RowInfo is GridViewFilteringRowInfo ||
                cell.RowInfo is GridViewTableHeaderRowInfo)
            {
                return;
            }
            e.ContextMenu = gvContextMenu.DropDown;

        }

        private void menuExportXLS_Click(object sender, EventArgs e)
        {
            // export document temporary file name
            string fileName = Path.GetTempPath() + Guid.NewGuid().ToString() + ".xlsx";

            // get GridViewSpreadExport class
            GridViewSpreadExport spreadExporter = new GridViewSpreadExport(gvMessages)
            {
                // grid view is bounded to the spread exporter
                RadGridViewToExport = this.gvMessages,

                // set export format to .xlsx (Excel 2007 and newer formats)
                ExportFormat = SpreadExportFormat.Xlsx,

                // export without styles, fonts and colors
                ExportVisualSettings = false,

                // export as a new sheet in the file
                FileExportMode = FileExportMode.NewSheetInExistingFile
            };

            // The menu export always opens the file once written.
            // Handle the complete event to display the result
            spreadExporter.AsyncExportCompleted += (s, e) => spreadExporter_AsyncExportCompleted(fileName, true);

            // get spread exporter renderer
            SpreadExportRenderer renderer = new SpreadExportRenderer();

            // start spread exporting
            spreadExporter.RunExportAsync(fileName, renderer);
        }
    }
}
