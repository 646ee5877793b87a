/*
 * Code-behind that carries out UI requests from the artwork section's view model. When the control
 * loads, it registers handlers with the view model's messenger, each keyed by a Message name. The
 * view model posts those messages when it needs a file dialog, a warning or a confirmation. Each
 * handler shows its dialog and writes the outcome back into view model properties such as
 * OpenFileName, SaveFileName, DialogResult and ExportFormat, for the view model to read.
 * FreehandPainterWindow.IsDialogShown is set for as long as each dialog is open. A bare E key also
 * toggles the eraser mode.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DSDrawing.Core.ViewModel;
using DSDrawing.Data;
using DSDrawing.Data.Model.Tools;
using FP.Core;
using FP.Core.ViewModel.SectionsViewModel;
using Microsoft.Win32;
using Export;

namespace FP.UI.View.Sections
{
    /// <summary>
    /// Interaction logic for ArtworkSection.xaml
    /// </summary>
    public partial class ArtworkSection : System.Windows.Controls.UserControl
    {

        #region Constructor
        public ArtworkSection()
        {
            InitializeComponent();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Every member below reads the view model through this cast, so the DataContext must
        /// already hold an ArtworkSectionViewModel; any other object makes the cast throw.
        /// </summary>
        public ArtworkSectionViewModel ArtworkSectionViewModel
        {
            get { return (ArtworkSectionViewModel)this.DataContext; }
        }

        #endregion


        #region Event Handler

        /// <summary>
        /// Load Event for the section, to initialize the handler method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void artworkSection_Loaded(object sender, RoutedEventArgs e)
        {
            // The key is the enum member's name as a string, so the sender must post the same
            // Message.ToString() text for the matching handler to run.
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_OPEN_MESSAGE.ToString(),
                ShowOpenFileDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_SAVE_MESSAGE.ToString(),
                ShowSaveFileDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_CONFIRM_MESSAGE.ToString(),
                ShowConfirmationDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_REMOVE_ARTWORK_REFERENCE_MESSAGE.ToString(),
                ShowRemoveArtworkReferenceConfirmationDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_UNAUTHORIZED_FILE_MESSAGE.ToString(),
                ShowUnauthorizedFileDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_ARTWORK_EXPORT_MESSAGE.ToString(),
                ShowExportArtworkDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_UNSUPPORTED_FILE_MESSAGE.ToString(),
                ShowUnsupportedFileFormatDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SHOW_UNABLE_TO_EXPORT_MESSAGE.ToString(),
                ShowUnableToExportDialog);
            ArtworkSectionViewModel.Messenger.Register(Message.SELECT_ALL_STROKES_MESSAGE.ToString(),
                SelectAllStrokes);
        }

        /// <summary>
        /// Handler used to respond to the EKey KeyBoard Shortcut 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void artworkSection_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare E toggles the eraser, so Ctrl+E, Shift+E and other shortcuts that use
            // the E key pass through untouched, and so does an E typed with the text tool.
            if (e.Key == Key.E && Keyboard.Modifiers == ModifierKeys.None && !(e.OriginalSource is TextBox))
            {
                // With the eraser already active, E flips its mode: EraseByPoint becomes
                // EraseByStroke and back, and any other type is left as it is.
                if (ArtworkSectionViewModel.ToolsViewModel.SelectedTool is EraserTool)
                {
                    switch (ArtworkSectionViewModel.ToolsViewModel.EraserType)
                    {
                        case EraserType.EraseByPoint:
                            ArtworkSectionViewModel.ToolsViewModel.SelectEraserTypeCommand.Execute
                                (EraserType.EraseByStroke);
                            break;
                        case EraserType.EraseByStroke:
                            ArtworkSectionViewModel.ToolsViewModel.SelectEraserTypeCommand.Execute
                                (EraserType.EraseByPoint);
                            break;
                        default:
                            break;

                    }
                }
                else
                {
                    // With another tool selected, the command gets the eraser type that is already
                    // set instead of a flipped one, so the mode stays unchanged.
                    ArtworkSectionViewModel.ToolsViewModel.SelectEraserTypeCommand.Execute
                                (ArtworkSectionViewModel.ToolsViewModel.EraserType);
                }
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Initiate the SectionView to open the file selected 
        /// </summary>
        /// <param name="filepath">The filepath to be opened</param>
        /// <returns>
        ///     <c>True</c> - Open File successfully
        ///     <c>False</c> - Open Fail encountered error
        /// </returns>
        public bool openFile(string filepath)
        {
            // Passes the path straight to the view model and returns its success flag unchanged.
            return ArtworkSectionViewModel.OpenArtwork(filepath);
        }

        /// <summary>
        /// Show open artwork dialog from the ViewModel
        /// </summary>
        public void ShowOpenFileDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = StringResources.Artworkfileextension;
            // The name is cleared before the dialog opens, so a cancelled dialog leaves an empty
            // name rather than the one from an earlier open.
            ArtworkSectionViewModel.OpenFileName = "";

            openFileDialog.CheckPathExists = true;

            // The flag is raised for exactly the span the modal dialog is open and lowered right
            // after it closes.
            FreehandPainterWindow.IsDialogShown = true;
            if (openFileDialog.ShowDialog() == true)
            {
                ArtworkSectionViewModel.OpenFileName = openFileDialog.FileName;
            };
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show Save file dialog from the ViewModel
        /// </summary>
        public void ShowSaveFileDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = StringResources.Artworkfileextension;
            // The dialog is prefilled with the current artwork's name, which requires a current
            // artwork to exist when the save message arrives.
            saveFileDialog.FileName =          
                ArtworkSectionViewModel.ArtworkListViewModel.CurrentArtwork.Artwork.Name;
            saveFileDialog.CheckPathExists = true;

            // The focused element is remembered here and refocused once the dialog closes, because
            // the modal dialog takes keyboard focus away from the window.
            IInputElement Oldelement = Keyboard.FocusedElement;

            // Cleared first, so a cancelled save leaves SaveFileName empty, and that empty value
            // is how the cancel is reported back.
            ArtworkSectionViewModel.SaveFileName = "";

            FreehandPainterWindow.IsDialogShown = true;
            // Passing the main window as owner keeps the dialog modal to it.
            if (saveFileDialog.ShowDialog(Application.Current.MainWindow) == true)
            {
                ArtworkSectionViewModel.SaveFileName = saveFileDialog.FileName;                
            };

            if (Oldelement != null)
            {
              Keyboard.Focus(Oldelement);
            }
            
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show confirmation dialog from the ViewModel
        /// </summary>
        public void ShowConfirmationDialog()
        {
            // YesNoCancel results are stored in DialogResult, so the view model can tell Yes from
            // No from Cancel after the call.
            FreehandPainterWindow.IsDialogShown = true;
            //Show message boxand retrieve the results
            ArtworkSectionViewModel.DialogResult = MessageBox.Show
                (Application.Current.MainWindow,
                StringResources.WarningSaveMessage,
                StringResources.WarningSaveMessageTitle, 
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Question);
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show Unauthorized file warning
        /// </summary>
        private void ShowUnauthorizedFileDialog()
        {
            // The text places the rejected file's name, taken from UnauthorizedFileName, between
            // two resource strings; only OK is offered and nothing is written back.
            FreehandPainterWindow.IsDialogShown = true;
            //Show message box
            MessageBox.Show
                (Application.Current.MainWindow,
                StringResources.WarningUnauthorizedFile + 
                ArtworkSectionViewModel.UnauthorizedFileName + StringResources.WarningUnauthorizedFile1, 
                StringResources.WarningUnauthorizedMessageTitle,
                MessageBoxButton.OK, 
                MessageBoxImage.Exclamation);
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show unsupported file format warning
        /// </summary>
        public void ShowUnsupportedFileFormatDialog()
        {
            // The message starts with OpenFileName, so it names the file the user just picked,
            // followed on separate lines by the two warning strings.
            FreehandPainterWindow.IsDialogShown = true;
            //Show message box
            MessageBox.Show(Application.Current.MainWindow, ArtworkSectionViewModel.OpenFileName + Environment.NewLine +
                StringResources.WarningUnsupportedFile + Environment.NewLine + StringResources.WarningUnsupportedFile1,
            StringResources.WarningUnsupportedMessageTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show unable to export warning
        /// </summary>
        public void ShowUnableToExportDialog()
        {
            // This is purely informational: the result is ignored and no view model state changes.
            FreehandPainterWindow.IsDialogShown = true;
            //Show message box
            MessageBox.Show
                (Application.Current.MainWindow,
                StringResources.WarningUnableToExport + Environment.NewLine,
                StringResources.WarningUnableToExportMessageTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show confirmation dialog from the ViewModel
        /// </summary>
        public void ShowRemoveArtworkReferenceConfirmationDialog()
        {
            // Only Yes or No is offered here, unlike the save confirmation, so DialogResult never
            // comes back as Cancel from this dialog.
            FreehandPainterWindow.IsDialogShown = true;
            // Remove artwork reference warning message
            ArtworkSectionViewModel.DialogResult = MessageBox.Show
                (Application.Current.MainWindow,
                StringResources.ArtworkClosing + Environment.NewLine + StringResources.WarningReference,
                StringResources.ArtworkClosingTitle,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// Show export artwork dialog from the ViewModel
        /// </summary>
        public void ShowExportArtworkDialog()
        {
            SaveFileDialog savefileDialog = new SaveFileDialog();

            // The FilterIndex cases below depend on the order of entries in SaveFileFilter: the
            // first entry must be bitmap, then JPEG, GIF, PNG and TIFF.
            savefileDialog.Filter = StringResources.SaveFileFilter;
            savefileDialog.Title = StringResources.ExportArtWork;
            savefileDialog.FileName =
                ArtworkSectionViewModel.ArtworkListViewModel.CurrentArtwork.Artwork.Name;

            IInputElement Oldelement = Keyboard.FocusedElement;

            // Cleared before the dialog, as in ShowSaveFileDialog, so a cancelled export leaves
            // SaveFileName empty and ExportFormat untouched.
            ArtworkSectionViewModel.SaveFileName = "";
            savefileDialog.CheckPathExists = true;

            FreehandPainterWindow.IsDialogShown = true;
            //Show save dialog and retrieve the chosen file and format
            if (savefileDialog.ShowDialog(Application.Current.MainWindow) == true)
            {                
                ArtworkSectionViewModel.SaveFileName = savefileDialog.FileName;
                // FilterIndex is 1-based. For example, picking the second filter entry gives 2,
                // which maps to Jpeg. An index outside 1 to 5 leaves ExportFormat at its previous
                // value while SaveFileName is still set.
                switch (savefileDialog.FilterIndex)
                {
                    case 1:
                        ArtworkSectionViewModel.ExportFormat = FileManager.ExportFormat.Bitmap;
                        break;
                    case 2:
                        ArtworkSectionViewModel.ExportFormat = FileManager.ExportFormat.Jpeg;
                        break;

                    case 3:
                        ArtworkSectionViewModel.ExportFormat = FileManager.ExportFormat.Gif;
                        break;

                    case 4:
                        ArtworkSectionViewModel.ExportFormat = FileManager.ExportFormat.Png;
                        break;

                    case 5:
                        ArtworkSectionViewModel.ExportFormat = FileManager.ExportFormat.Tiff;
                        break;
                }
            }

            // The focus captured before the dialog is restored, as in ShowSaveFileDialog.
            if (Oldelement != null)
            {
                Keyboard.Focus(Oldelement);
            }
            FreehandPainterWindow.IsDialogShown = false;
        }

        /// <summary>
        /// This method selects all strokes on the current sketchpad
        /// </summary>
        public void SelectAllStrokes()
        {
            // Selects the current sketchpad's whole stroke collection, which is how the select-all
            // message is carried out.
            ArtworkListView.CurrentSketchpad.Select
            (ArtworkListView.CurrentSketchpad.Strokes);
        }

        #endregion
    }
}
