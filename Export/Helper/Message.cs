/*
 * Defines five message values for showing dialogs, showing a saved file and closing a window.
 */
namespace Export.Helper
{
    public enum Message
    {
        ShowSavedFile,
        ShowUnauthorizedAccessDialog,
        ShowUnsupportedFileFormatDialog,
        CloseWindow,
        ShowExportArtworkDialog
    }
}
