using System;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Input;
using DSDrawing.Core.ViewModel;
using DSDrawing.Data.Model.Tools;
using FileManager;

namespace FP.Core.ViewModel.SectionsViewModel
{
	/// <summary>
	/// The artwork section: the artwork commands and the tools. Each dialog is asked for through
	/// Messenger; ArtworkSection shows it and writes the answer back into the properties below
	/// before Send returns.
	/// </summary>
	public class ArtworkSectionViewModel : ViewModelBase
	{
		public ArtworkSectionViewModel()
		{
			Messenger = new Messenger();
			ToolsViewModel = new FPToolsViewModel();
			ArtworkListViewModel = new ArtworkListViewModel {CurrentArtwork = new ArtworkViewModel(new Artwork())};
			OpenCommand = new RelayCommand(parameter => Open());
			SaveCommand = new RelayCommand(parameter => Save());
			CloseCommand = new RelayCommand(parameter => Close());
			ExportCommand = new RelayCommand(parameter => Export());
			SelectAllCommand = new RelayCommand(parameter => SelectAll());
		}

		public Messenger Messenger { get; private set; }

		public FPToolsViewModel ToolsViewModel { get; private set; }

		public ArtworkListViewModel ArtworkListViewModel { get; private set; }

		public ICommand OpenCommand { get; private set; }

		public ICommand SaveCommand { get; private set; }

		public ICommand CloseCommand { get; private set; }

		public ICommand ExportCommand { get; private set; }

		public ICommand SelectAllCommand { get; private set; }

		/// <summary>
		/// The file to open; empty when the open dialog was cancelled.
		/// </summary>
		public string OpenFileName { get; set; }

		/// <summary>
		/// The file to save or export to; empty when the dialog was cancelled.
		/// </summary>
		public string SaveFileName { get; set; }

		public string UnauthorizedFileName { get; set; }

		public MessageBoxResult DialogResult { get; set; }

		public ExportFormat ExportFormat { get; set; }

		private Artwork CurrentArtwork
		{
			get { return ArtworkListViewModel.CurrentArtwork.Artwork; }
		}

		/// <summary>
		/// Opens the artwork file as the current artwork, once a modified current artwork is saved
		/// or dropped. False when the file is not an artwork, can't be read, or the user cancelled.
		/// </summary>
		public bool OpenArtwork(string path)
		{
			// The unsupported-file dialog shows OpenFileName, also for a path from the command line.
			OpenFileName = path;
			StrokeCollection strokes;
			try
			{
				strokes = ArtworkFile.HasArtworkExtension(path) ? ArtworkFile.Read(path) : null;
			}
			catch (UnauthorizedAccessException)
			{
				ReportUnauthorized(path);
				return false;
			}
			catch (Exception)
			{
				// A file whose content does not load is not an artwork.
				strokes = null;
			}

			if (strokes == null)
			{
				Send(Message.SHOW_UNSUPPORTED_FILE_MESSAGE);
				return false;
			}

			if (!ConfirmDrop())
				return false;
			ArtworkListViewModel.CurrentArtwork = new ArtworkViewModel(new Artwork {Strokes = strokes, FilePath = path});
			return true;
		}

		/// <summary>
		/// Called when the window closes: false when the user keeps the unsaved artwork open.
		/// </summary>
		public bool Exit()
		{
			return ConfirmDrop();
		}

		private void Open()
		{
			Send(Message.SHOW_OPEN_MESSAGE);
			if (!string.IsNullOrEmpty(OpenFileName))
				OpenArtwork(OpenFileName);
		}

		/// <summary>
		/// Writes the strokes to the artwork's file, asking for one when it has none yet. False
		/// when cancelled or denied.
		/// </summary>
		private bool Save()
		{
			string path = CurrentArtwork.FilePath;
			if (path == null)
			{
				Send(Message.SHOW_SAVE_MESSAGE);
				if (string.IsNullOrEmpty(SaveFileName))
					return false;
				path = SaveFileName;
			}

			try
			{
				ArtworkFile.Write(CurrentArtwork.Strokes, path);
			}
			catch (UnauthorizedAccessException)
			{
				ReportUnauthorized(path);
				return false;
			}

			CurrentArtwork.FilePath = path;
			CurrentArtwork.IsModified = false;
			return true;
		}

		/// <summary>
		/// Removes the reference to the current artwork; a new blank artwork takes its place.
		/// </summary>
		private void Close()
		{
			Send(Message.SHOW_REMOVE_ARTWORK_REFERENCE_MESSAGE);
			if (DialogResult == MessageBoxResult.Yes && ConfirmDrop())
				ArtworkListViewModel.CurrentArtwork = new ArtworkViewModel(new Artwork());
		}

		private void Export()
		{
			if (CurrentArtwork.Strokes.Count == 0)
			{
				Send(Message.SHOW_UNABLE_TO_EXPORT_MESSAGE);
				return;
			}

			Send(Message.SHOW_ARTWORK_EXPORT_MESSAGE);
			if (string.IsNullOrEmpty(SaveFileName))
				return;
			try
			{
				ArtworkFile.Export(CurrentArtwork.Strokes, SaveFileName, ExportFormat);
			}
			catch (UnauthorizedAccessException)
			{
				ReportUnauthorized(SaveFileName);
			}
			catch (Exception)
			{
				Send(Message.SHOW_UNABLE_TO_EXPORT_MESSAGE);
			}
		}

		/// <summary>
		/// As ArtworkView does before Paste, the lasso is selected first: it is the tool that
		/// holds a selection.
		/// </summary>
		private void SelectAll()
		{
			if (!(ToolsViewModel.SelectedTool is LassoSelectionTool))
				ToolsViewModel.SelectTool(typeof(LassoSelectionTool));
			Send(Message.SELECT_ALL_STROKES_MESSAGE);
		}

		/// <summary>
		/// Before a modified artwork is dropped: Yes saves it first, No drops the changes, Cancel
		/// keeps it. True when it may be dropped.
		/// </summary>
		private bool ConfirmDrop()
		{
			if (!CurrentArtwork.IsModified)
				return true;
			Send(Message.SHOW_CONFIRM_MESSAGE);
			if (DialogResult == MessageBoxResult.Yes)
				return Save();
			return DialogResult == MessageBoxResult.No;
		}

		private void ReportUnauthorized(string path)
		{
			UnauthorizedFileName = path;
			Send(Message.SHOW_UNAUTHORIZED_FILE_MESSAGE);
		}

		private void Send(Message message)
		{
			Messenger.Send(message.ToString());
		}
	}
}
