/*
 * Constant texts for the artwork section's dialogs and message boxes. The two filters are pairs of
 * a description and a pattern joined by "|", as file dialogs take them. The artwork texts take
 * their extension from ArtworkFile.Extension, so a change there follows here.
 */
using FileManager;

namespace FP.UI
{
	/// <summary>
	/// The texts of the artwork section's dialogs.
	/// </summary>
	public static class StringResources
	{
		/// <summary>
		/// Joined at compile time: with the extension ".isf" it reads "Artwork (*.isf)|*.isf", one
		/// pair.
		/// </summary>
		public const string Artworkfileextension = "Artwork (*" + ArtworkFile.Extension + ")|*" + ArtworkFile.Extension;
		// ArtworkSection.ShowExportArtworkDialog reads the format from this order.
		public const string SaveFileFilter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|PNG (*.png)|*.png|TIFF (*.tif)|*.tif";
		public const string ExportArtWork = "Export Artwork";
		public const string WarningSaveMessage = "The artwork has unsaved changes. Save them first?";
		public const string WarningSaveMessageTitle = "Unsaved Changes";
		/// <summary>
		/// This text ends with a space and the next begins with one, so a file name set between
		/// them stays apart from the words.
		/// </summary>
		public const string WarningUnauthorizedFile = "Access to the file ";
		public const string WarningUnauthorizedFile1 = " is denied.";
		public const string WarningUnauthorizedMessageTitle = "Access Denied";
		public const string WarningUnsupportedFile = "is not an artwork, or it can't be read.";
		public const string WarningUnsupportedFile1 = "Only artwork files (*" + ArtworkFile.Extension + ") can be opened.";
		public const string WarningUnsupportedMessageTitle = "Unsupported File";
		public const string WarningUnableToExport = "The artwork could not be exported: it has no strokes, or the file could not be written.";
		public const string WarningUnableToExportMessageTitle = "Unable to Export";
		public const string ArtworkClosing = "The artwork will be closed.";
		public const string WarningReference = "Its file stays where it is; only the reference to it is removed. Close it?";
		public const string ArtworkClosingTitle = "Close Artwork";
	}
}
