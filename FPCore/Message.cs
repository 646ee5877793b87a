namespace FP.Core
{
	/// <summary>
	/// What the artwork section's view model asks its view for: a dialog to show, or the strokes to
	/// select. Sent by name through the Messenger.
	/// </summary>
	public enum Message
	{
		SHOW_OPEN_MESSAGE,
		SHOW_SAVE_MESSAGE,
		SHOW_CONFIRM_MESSAGE,
		SHOW_REMOVE_ARTWORK_REFERENCE_MESSAGE,
		SHOW_UNAUTHORIZED_FILE_MESSAGE,
		SHOW_ARTWORK_EXPORT_MESSAGE,
		SHOW_UNSUPPORTED_FILE_MESSAGE,
		SHOW_UNABLE_TO_EXPORT_MESSAGE,
		SELECT_ALL_STROKES_MESSAGE
	}
}
