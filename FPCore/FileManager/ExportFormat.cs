namespace FileManager
{
	/// <summary>
	/// The picture formats an artwork can be exported to.
	/// </summary>
	public enum ExportFormat
	{
		Bitmap,
		Jpeg,
		Gif,
		Png,
		Tiff
	}
}
