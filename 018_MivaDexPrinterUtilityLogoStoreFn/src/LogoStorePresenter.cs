/*
 * Maintains an ordered list of up to 255 logo images and sends them to a connected printer,
 * choosing commands by the connection's emulation (Star, ESC/POS or Star Page) and by its printer
 * model. The constructor subscribes a private handler to each view event. Each handler changes the
 * shared logo sequence and then calls UpdateView, which rebuilds the list, the preview and the
 * button states from that sequence. Lists are saved as XML of SavedLogo entries whose Path is
 * relative to the XML file's folder; an autosaved list next to the executable is reloaded on a
 * worker thread when the form loads and rewritten when it is left. Storing, test printing and
 * printing build byte commands with the command builders and pass them to
 * IPrinterConnection.SendDataToPrinter, sometimes split into chunks.
 */
namespace MivaDex.PrinterUtility.LogoStoreFn
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	using MivaDex.Helpers.CommandBuilders;
	using MivaDex.Helpers.Image;
	using MivaDex.Helpers.MsgBox;
	using MivaDex.Helpers.ProgressDisplay;
	using MivaDex.Helpers.Threading;

	using MivaDex.PrinterUtility.LogoStoreFn.Properties;
	using MivaDex.PrinterUtility.PrinterUtilityFn;

	/// <summary>
	/// Keeps the view, connection and sequence given to the constructor for its whole life.
	/// LoadFormWorker runs on a separate thread and sends its view updates back to the view's
	/// thread with BeginInvoke.
	/// </summary>
	internal class LogoStorePresenter
	{
		#region Fields

		/// <summary>
		/// Upper limit on logo height. It rejects tall images when adding or importing, caps the
		/// height used to compute edit sizes, and is the Star Page print height for the TUP models.
		/// </summary>
		private const Int32 ThermalPrinterMaxPrintableHeightInDots = 2304;

		/// <summary>
		/// Both the source of the user events and the target of all display updates; LoadFormWorker
		/// casts it to Control, so the object passed in must be a Control.
		/// </summary>
		private ILogoStoreView view;
		private IPrinterConnection printerConnection;
		/// <summary>
		/// The list that every handler reads and changes. Its order gives the logo numbers: the
		/// entry at index i is labelled and printed as number i + 1.
		/// </summary>
		private ILogoSequence logoSequence;
		/// <summary>
		/// Set and read only by WhenPrintLogosRequested; it holds the last number the user chose to
		/// print up to.
		/// </summary>
		private Int32 printLogosUpToNumber;

		#endregion

		#region Constructor

		/// <summary>
		/// Subscribes every handler before drawing anything, so view events reach this presenter
		/// from construction on. It then shows the first logo or the empty state. In Star Page
		/// emulation it gives the view the list of print heights for the model. A Star Page
		/// connection to a model other than TSP800II, TUP592, TUP900 or TUP542 throws
		/// NotSupportedException after the events are already subscribed.
		/// </summary>
		public LogoStorePresenter(
			ILogoStoreView _view,
			IPrinterConnection _printerConnection,
			ILogoSequence _logoSequence)
		{
			this.view = _view;
			this.printerConnection = _printerConnection;
			this.logoSequence = _logoSequence;

			this.view.SubscribeAddLogoRequestedEvent(this.WhenAddLogoRequested);
			this.view.SubscribePreviewLogoRequestedEvent(this.WhenPreviewLogoRequested);
			this.view.SubscribeEditLogoRequestedEvent(this.WhenEditLogoRequested);
			this.view.SubscribeTestPrintLogoRequestedEvent(this.WhenTestPrintLogoRequested);
			this.view.SubscribeDeleteLogoRequestedEvent(this.WhenDeleteLogoRequested);
			this.view.SubscribeStoreLogosRequestedEvent(this.WhenStoreLogosRequested);
			this.view.SubscribePrintAllLogosRequestedEvent(this.WhenPrintLogosRequested);
			this.view.SubscribeClearAllLogosRequestedEvent(this.WhenClearAllLogosRequested);
			this.view.SubscribeMoveLogoUpRequestedEvent(this.WhenMoveLogoUpRequested);
			this.view.SubscribeMoveLogoDownRequestedEvent(this.WhenMoveLogoDownRequested);
			this.view.SubscribeImportListOfLogosRequestedEvent(this.WhenImportListOfLogosRequested);
			this.view.SubscribeExportListOfLogosRequestedEvent(this.WhenExportListOfLogosRequested);
			this.view.SubscribeLoadFormRequestedEvent(this.WhenLoadFormRequested);
			this.view.SubscribeLeaveFormRequestedEvent(this.WhenLeaveFormRequested);

			// update view
			ILogo[] logoSequence = this.logoSequence.Logos;
			// Selects the first logo when the sequence already holds items. Passing null shows the
			// empty list with only the add button enabled.
			if (logoSequence.Length != 0)
			{
				this.UpdateView(logoSequence[0]);
			}
			else
			{
				this.UpdateView(null);
			}
			// The height arrays handed to the view here are the same ones WhenPrintLogosRequested
			// indexes with the position the user picks, so both switches must list the same
			// models. The arrays are static, so they are initialized before any instance exists.
			if (this.printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
			{
				switch (this.printerConnection.PrinterModel)
				{
					case PrinterModel.TSP800II:
						this.view.SetAsStarPageModeView(starPageMode_printLogoHeightPixel_TSP800II);
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
						this.view.SetAsStarPageModeView(starPageMode_printLogoHeightPixel_TUP900);
						break;
					case PrinterModel.TUP542:
						this.view.SetAsStarPageModeView(starPageMode_printLogoHeightPixel_TUP500);
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}

		#endregion

		#region Internal static method

		/// <summary>
		/// Builds a complete Star Page job for one stored logo: reset, print logo logoNumber at
		/// pixelHeight dots, then cut with feed. Only Star Page emulation and numbers 1 to 255 are
		/// accepted. For example, 256 throws instead of wrapping to 0 in the byte cast.
		/// </summary>
		internal static Byte[] MakePrintLogoCommand(
			PrinterEmulation printerEmulation,
			int logoNumber,
			int pixelHeight)
		{
			if (printerEmulation != PrinterEmulation.StarPage)
				throw new NotSupportedException("Star Page Mode only");

			if ((logoNumber <= 0) || (logoNumber > 255))
				throw new ArgumentOutOfRangeException("Logo number range: 1-255");

			List<Byte> buffer
				= new List<byte>();

			// Initialization command (ESC @)
			buffer.AddRange(new byte[] {
					(byte)0x1b,
					(byte)0x40 });

			// The range check above keeps the byte cast from wrapping.
			buffer.AddRange(StarPageCommandBuilder.BuildLogoPrintCommand((byte)logoNumber, pixelHeight));

			// Partical Cut Command
			buffer.AddRange(MivaDex.Helpers.CommandBuilders.StarPageCommandBuilder.BuildCutCommand(StarPageCommandBuilder.CutType.CutFeed));

			return buffer.ToArray();
		}

		#endregion

		#region Private method

		// header text printed above each logo in Star Page Mode
		private static Byte[] MakePrintLogoHeaderCommand(int logoNumber)
		{
			// Produces a fixed run of escape commands and text lines in which only the logo number
			// changes; number 3, for example, puts the text "logo #3" in the caption. Each text
			// segment ends in a newline and a zero byte.
			ASCIIEncoding asciiEncoding = new ASCIIEncoding();
			List<Byte> buffer
				= new List<byte>();

			// ESC C
			buffer.AddRange(new byte[] { 0x1b, 0x43, 0x0a, 0x00 });

			// ESC D
			buffer.AddRange(new byte[] { 0x1b, 0x44 });
			buffer.AddRange(asciiEncoding.GetBytes("0050\n\0"));

			// ESC P
			buffer.AddRange(new byte[] { 0x1b, 0x50 });
			buffer.AddRange(asciiEncoding.GetBytes("C00;0000,0010,1,1,2,00\n\0"));

			// ESC R : caption with logo number
			buffer.AddRange(new byte[] { 0x1b, 0x52 });
			buffer.AddRange(asciiEncoding.GetBytes("C00;logo #" + logoNumber.ToString() + "\n\0"));

			// ESC B
			buffer.AddRange(new byte[] { 0x1b, 0x42, 0x40, 0x0a, 0x00 });

			// ESC I
			buffer.AddRange(new byte[] { 0x1b, 0x49, 0x0a, 0x00 });

			return buffer.ToArray();
		}

		/// <summary>
		/// Empties the sequence and shows the empty state, then starts LoadFormWorker with the
		/// progress dialog as its argument before showing that dialog over the view. The worker
		/// closes the dialog and refills the view through BeginInvoke, so those steps run on the
		/// view's thread, not on the worker.
		/// </summary>
		private void WhenLoadFormRequested()
		{
			// initialize progress dialog
			IProgressDisplay progressDisplay = MivaDex.Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay();
			progressDisplay.Title = MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_LoadingLastEditData;
			// Fixed size and marquee style, because the load reports no step count.
			progressDisplay.Size = new Size(200, 60);
			progressDisplay.Style = ProgressBarStyle.Marquee;
			progressDisplay.MarqueeAnimationSpeed = 20;

			// Logos is read once when the loop starts, so the loop walks that array while
			// DeleteLogo removes entries from the sequence.
			foreach (ILogo logo in this.logoSequence.Logos)
			{
				this.logoSequence.DeleteLogo(logo);
			}
			this.UpdateView(null);
			var thread = MivaDex.Helpers.Threading.Factory.I.New_Thread(new ParameterizedThreadStart(LoadFormWorker));
			thread.Start(progressDisplay);
			progressDisplay.Show(this.view.View);
		}

		// background worker for load from xml
		private void LoadFormWorker(object parameter)
		{
			// The worker thread starts with its own UI culture. Copying the culture captured at
			// construction makes resource strings looked up on this thread use the form's
			// language.
			Thread.CurrentThread.CurrentUICulture = this.culture;
			IProgressDisplay progressDisplay = (IProgressDisplay)parameter;
			try
			{
				// The settings file lies in the executable's folder.
				String configFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName), SETTING_FILE_NAME);
				// A missing file leaves the sequence empty. The import runs with messages off, so
				// any rejection inside it returns quietly.
				if (File.Exists(configFilePath))
				{
					this.ImportLogosFromXml(new FileInfo(configFilePath), false);
				}
			}
			catch
			{
				// Any exception ends the load without a message. The finally block below still
				// runs, so the dialog is closed in every case.
				return;
			}
			finally
			{
				((Control)this.view).BeginInvoke((MethodInvoker)(() =>
				{
					// UpdateView is called once per logo, so the last call leaves the last logo
					// selected. With no logos loaded, the view keeps the empty state set before
					// the thread started.
					progressDisplay.Close();
					foreach (ILogo l in this.logoSequence.Logos)
					{
						this.UpdateView(l);
					}
				}));
			}
		}

		/// <summary>
		/// Writes the autosave file that LoadFormWorker reads on the next load, at the same path
		/// built from the executable's folder and SETTING_FILE_NAME.
		/// </summary>
		private void WhenLeaveFormRequested()
		{
			FileInfo saveLocation = new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName), SETTING_FILE_NAME));
			this.ExportLogosToXml2(saveLocation);
		}

		/// <summary>
		/// Adds the file first and then checks the loaded size, deleting the logo again if it is
		/// rejected, so only logos that pass stay in the sequence. A logo taller than the limit is
		/// refused. A logo wider than the allowed width is shrunk only if the user answers Yes. Any
		/// exception, including an unsupported model in the width lookup, shows one generic failure
		/// message.
		/// </summary>
		private void WhenAddLogoRequested(String logoFilePath)
		{
			try
			{
				ILogo logo = logoSequence.AddLogo(logoFilePath);
				Int32 maxPrintableWidth, defPrintableWidth;
				MapPrinterModelToPrintableWidths(printerConnection.PrinterModel, printerConnection.PrinterEmulation, out maxPrintableWidth, out defPrintableWidth);

				// Height  
				Size imageSize = logo.Size;
				if (imageSize.Height > ThermalPrinterMaxPrintableHeightInDots)
				{
					view.ShowMessageBox(Resources.String_LogoTooTall, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					logoSequence.DeleteLogo(logo);
					return;
				}
				// Width
				Int32 printableWidth =
					this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS
						? defPrintableWidth
						: maxPrintableWidth;
				// ESC/POS uses the model's default width and the other emulations use its maximum.
				// For example, on TSP700II a 600-dot image passes under Star (limit 640) but
				// prompts under ESC/POS (limit 512).
				if (imageSize.Width > printableWidth)
				{
					DialogResult result = view.ShowMessageBox(
						Resources.String_LogoWiderThenMax_YesNo,
						Resources.String_Warning,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning);

					if (result == DialogResult.Yes)
					{
						// Resize receives only the target width; the height is not checked again
						// afterwards.
						logo.Resize(printableWidth);
					}
					else
					{
						logoSequence.DeleteLogo(logo);
						return;
					}
				}

				this.UpdateView(logo);
			}
			catch
			{
				view.ShowMessageBox(Resources.String_LogoCouldNotBeAdded, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The index comes from the view and is not range-checked here, so it must lie within the
		/// sequence.
		/// </summary>
		private void WhenPreviewLogoRequested(Int32 index)
		{
			ILogo logo = this.logoSequence.Logos[index];
			this.UpdateView(logo);
		}

		/// <summary>
		/// Computes the widest size the logo can be scaled to within both the printable width and
		/// the height limit, and passes that value as both size arguments of a new editor
		/// presenter, which is not kept. The preview is then refreshed from the same logo object
		/// the editor was given.
		/// </summary>
		private void WhenEditLogoRequested(Int32 index)
		{
			ILogo logo = this.logoSequence.Logos[index];

			// Max printable width
			Int32 maxPrintableWidth, defPrintableWidth;
			MapPrinterModelToPrintableWidths(this.printerConnection.PrinterModel, this.printerConnection.PrinterEmulation, out maxPrintableWidth, out defPrintableWidth);
			// Edit image width that fits printable width
			Int32 maxEditableWidth = GetMaxEditableWidth(this.printerConnection, logo, maxPrintableWidth);

			Factory.I.New_LogoEditorPresenter(
				Factory.I.New_LogoEditorView(),
				maxEditableWidth,
				maxEditableWidth,
				logo,
				this.printerConnection);

			this.view.PreviewLogo(logo.Name, logo.Size, logo.Image);
		}

		// Edit image width that fits printable width
		private static Int32 GetMaxEditableWidth(IPrinterConnection printerConnection, ILogo logo, Int32 maxPrintableWidth)
		{
			// Scales by the smaller of the width and height ratios so that both limits hold, and
			// returns the scaled width. A 1000 x 500 logo with width limit 576 gives ratios 0.576
			// and 4.608, so it returns 576. A 300 x 4608 logo gives 1.92 and 0.5, so it returns
			// 150. A ratio above 1 lets the result exceed the current width.
			Int32 maxEditableHeight =
				ThermalPrinterMaxPrintableHeightInDots;

			Single ratioConstrainingWidth
				= (Single)maxPrintableWidth / (Single)logo.Size.Width;
			Single ratioConstrainingHeight
				= (Single)maxEditableHeight / (Single)logo.Size.Height;
			Single ratio
				= (ratioConstrainingWidth < ratioConstrainingHeight)
					? ratioConstrainingWidth
					: ratioConstrainingHeight;
			// The cast truncates: 333 × 1.5 = 499.5 returns 499.
			return (Int32)(logo.Size.Width * ratio);
		}

		/// <summary>
		/// Deletes by index after a Yes, then selects the first remaining logo rather than a
		/// neighbour of the deleted one. If the list is now empty, the view is reset to the empty
		/// state.
		/// </summary>
		private void WhenDeleteLogoRequested(Int32 logoIndex)
		{
			DialogResult result =
				this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_DeleteLogo_Confirmation,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Confirmation,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
			if (result == DialogResult.No)
			{
				return;
			}

			this.logoSequence.DeleteLogo(logoIndex);

			// update view
			if (this.logoSequence.Count > 0)
			{
				this.UpdateView(this.logoSequence.Logos[0]);
			}
			else
			{
				this.UpdateView(null);
			}
		}

		/// <summary>
		/// Writes the list as XML at saveLocation and copies every image into a sibling folder
		/// named after the XML file without its extension. Each entry's Path becomes "folder\file",
		/// which ImportLogosFromXml resolves against the XML file's folder. For example, saving
		/// list.xml copies images into list\ and stores paths like list\a.bmp. A file or folder
		/// that already has that name stops the export before anything is written.
		/// </summary>
		private void ExportLogosToXml(
			FileInfo saveLocation)
		{
			string fullPathNameWithOutputDirName = saveLocation.DirectoryName;
			string outputDirName = Path.GetFileNameWithoutExtension(saveLocation.Name);
			string dirFullPathName = fullPathNameWithOutputDirName + Path.DirectorySeparatorChar + outputDirName;

			if (File.Exists(dirFullPathName)
				|| Directory.Exists(dirFullPathName))
			{
				// already exist files.
				view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_FileCouldNotBeSaved,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			string currentFileName = string.Empty;

			List<SavedLogo> savedLogos = new List<SavedLogo>();

			try
			{
				foreach (ILogo logo in this.logoSequence.Logos)
				{
					SavedLogo savedLogo = logo.ExportLogo();

					FileInfo file = new FileInfo(savedLogo.Path);
					string srcFullPath = file.FullName;
					currentFileName = file.Name;
					String destFullPath = dirFullPathName + Path.DirectorySeparatorChar + currentFileName;
					String savingPath = outputDirName + Path.DirectorySeparatorChar + currentFileName;

					// create 'xml-extracting directory'.
					Directory.CreateDirectory(dirFullPathName);

					// The comparison ignores case, so an image already inside the target folder is
					// not copied onto itself. Any other copy overwrites a file of the same name.
					bool isSamePath
						= srcFullPath.Equals(destFullPath, StringComparison.InvariantCultureIgnoreCase);
					if (isSamePath == false)
					{
						// backup logo images.
						File.Copy(srcFullPath, destFullPath, true);
					}
					// The entry's absolute path is replaced with the relative form before
					// serialization.
					savedLogo.Path = savingPath;

					savedLogos.Add(savedLogo);
				}
			}
			catch (UnauthorizedAccessException)
			{
				// An access failure stops the export before any XML is written.
				IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
				msgBox.Show(
					Resources.String_FileCouldNotBeSaved,
					Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}
			catch (FileNotFoundException)
			{
				// An internal logo-image file of the software were corrupted possibly.
				if (Directory.Exists(dirFullPathName))
				{
					try
					{
						Directory.Delete(dirFullPathName, true);
					}
					catch { /* ignore */}
				}

				// currentFileName is set before each copy, so the message names the file the loop
				// was handling when the exception arose.
				String message = String.Format(Resources.String_FileNotFoundAndTryAgain, currentFileName);

				IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
				msgBox.Show(
					message,
					Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				return;
			}

			try
			{
				// The XML holds a List<SavedLogo>, the same type ImportLogosFromXml reads back.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<SavedLogo>));
				TextWriter textWriter = new StreamWriter(saveLocation.FullName);
				xmlSerializer.Serialize(textWriter, savedLogos);
				textWriter.Close();
			}
			catch (Exception exceptionOnXmlSerialization)
			{
				// XmlSerializer usually wraps the real cause as the inner exception, so its
				// message is shown when present, with a generic text as the fallback.
				String messageOnXmlSerialization
					= (null != exceptionOnXmlSerialization.InnerException)
						? exceptionOnXmlSerialization.InnerException.Message
						: Resources.String_FileCouldNotBeSaved;

				IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
				msgBox.Show(
					messageOnXmlSerialization,
					Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Saves the autosave list. Images are first copied into a temporary folder named after
		/// saveLocation, then into a folder next to the executable named after SETTING_FILE_NAME,
		/// and the XML is written only after that. With the settings file as saveLocation, as
		/// WhenLeaveFormRequested passes it, each stored path "name\file" points into that folder.
		/// Failures before the XML step return without any message.
		/// </summary>
		private void ExportLogosToXml2(
			FileInfo saveLocation)
		{
			string fullPathName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

			List<SavedLogo> savedLogos = new List<SavedLogo>();

			// GetTempPath ends with a directory separator, so the file name can be appended
			// directly. A plain file with that name is deleted so that CreateDirectory can create
			// the folder.
			string dirFullPathName = Path.GetTempPath() + Path.GetFileNameWithoutExtension(saveLocation.Name);
			if (File.Exists(dirFullPathName))
			{
				File.Delete(dirFullPathName);
			}
			// create 'xml-extracting directory'.
			Directory.CreateDirectory(dirFullPathName);

			string currentFileName = string.Empty;
			try
			{
				foreach (ILogo logo in this.logoSequence.Logos)
				{
					SavedLogo savedLogo = logo.ExportLogo();

					FileInfo file = new FileInfo(savedLogo.Path);
					string srcFullPath = file.FullName;
					currentFileName = file.Name;
					// Removes the extension text from the name; for example,
					// "LogoStoreFn_LastTimeEditData.xml" becomes "LogoStoreFn_LastTimeEditData".
					string configName = saveLocation.Name.Replace(saveLocation.Extension, "");
					String destFullPath = dirFullPathName + Path.DirectorySeparatorChar + logo.Name;
					String savingPath = configName + Path.DirectorySeparatorChar + currentFileName;

					// backup logo images.
					File.Copy(srcFullPath, destFullPath, true);
					savedLogo.Path = savingPath;
					savedLogos.Add(savedLogo);
				}
			}
			catch (FileNotFoundException)
			{
				// A missing source image removes the temporary folder and returns before the XML
				// step, so the previous autosave file is left as it was.
				if (Directory.Exists(dirFullPathName))
				{
					try
					{
						Directory.Delete(dirFullPathName, true);
					}
					catch { /* ignore */}
				}
				return;
			}
			try
			{
				String dirName = Path.GetFileNameWithoutExtension(saveLocation.Name);
				if (Directory.Exists(dirName))
				{
					Directory.Delete(dirName, true);
				}

				// Creates the folder next to the executable that the stored relative paths point
				// to; CreateDirectory does nothing if it already exists.
				Directory.CreateDirectory(fullPathName + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(SETTING_FILE_NAME));
				string[] files = Directory.GetFiles(dirFullPathName);
				foreach (string file in files)
				{
					string before = file;
					string current = fullPathName + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(SETTING_FILE_NAME) + Path.DirectorySeparatorChar + Path.GetFileName(file);
					// Overwrite is true, so images saved by an earlier autosave under the same
					// name are replaced.
					File.Copy(before, current, true);
				}
			}
			catch
			{
				// Any failure while copying into the executable's folder deletes the XML at
				// saveLocation and returns; the finally block below still removes the temporary
				// folder.
				File.Delete(saveLocation.FullName);
				return;
			}
			finally
			{
				// Runs on both success and failure. An exception thrown here propagates to the
				// caller.
				Directory.Delete(dirFullPathName, true);
			}

			try
			{
				// The XML is written last, after the images it refers to are in place.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<SavedLogo>));

				TextWriter textWriter = new StreamWriter(saveLocation.FullName);
				xmlSerializer.Serialize(textWriter, savedLogos);
				textWriter.Close();
			}
			catch (Exception exceptionOnXmlSerialization)
			{
				String messageOnXmlSerialization
					= (null != exceptionOnXmlSerialization.InnerException)
						? exceptionOnXmlSerialization.InnerException.Message
						: Resources.String_FileCouldNotBeSaved;

				IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
				msgBox.Show(
					messageOnXmlSerialization,
					Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes the same store command bytes that WhenStoreLogosRequested would send, but into a
		/// file. The same memory check must pass first. Star and ESC/POS have their own builders;
		/// any other emulation uses the Star Page builder.
		/// </summary>
		private void WhenExportLogosToPrnRequested(String fileName)
		{
			// Can be uploaded to the printer or not
			if (!this.CheckIfLogoDataCanBeStoredOnPrinter())
			{
				this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_LogoMemoryOverflow_Warning,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Byte[] logoDataCommand;
			if (this.printerConnection.PrinterEmulation == PrinterEmulation.Star)
			{
				logoDataCommand = StarCommandBuilder.BuildLogoStoreCommand(this.logoSequence.LogoImages);
			}
			else if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
			{
				logoDataCommand = ESCPOSCommandBuilder.BuildLogoStoreCommand(this.logoSequence.LogoImages);
			}
			else
			{
				logoDataCommand = StarPageCommandBuilder.BuildLogoStoreCommand(this.logoSequence.LogoImages);
			}

			BinaryWriter bw = null;
			try
			{
				// The StreamWriter only supplies its underlying stream, and the BinaryWriter
				// writes the bytes to it unchanged. If the file cannot be opened, bw stays null
				// and only the failure message is shown.
				bw = new BinaryWriter(new StreamWriter(fileName).BaseStream);
				bw.Write(logoDataCommand);
			}
			catch (Exception)
			{
				this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_FileCouldNotBeSaved,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Failure,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			finally
			{
				if (null != bw)
				{
					bw.Close();
				}
			}
		}

		/// <summary>
		/// MoveLogoUp returns the logo to select next. UpdateView enables this button only when the
		/// selected index is above 0, which keeps the request in range.
		/// </summary>
		private void WhenMoveLogoUpRequested(Int32 selectedIndex)
		{
			// update view
			ILogo updatableLogo =
				this.logoSequence.MoveLogoUp(selectedIndex);
			this.UpdateView(updatableLogo);
		}

		/// <summary>
		/// Mirrors the move up handler; UpdateView enables this button only when the selected index
		/// is below the last one.
		/// </summary>
		private void WhenMoveLogoDownRequested(Int32 selectedIndex)
		{
			// update view
			ILogo updatableLogo =
				this.logoSequence.MoveLogoDown(selectedIndex);
			this.UpdateView(updatableLogo);
		}

		/// <summary>
		/// After a Yes, replaces the printer's stored logos with a single 1 x 1 white image. The
		/// local sequence is not changed.
		/// </summary>
		private void WhenClearAllLogosRequested()
		{
			DialogResult result =
				this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_ClearAllLogos_Confirmation,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Confirmation,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
			if (result == DialogResult.No)
			{
				return;
			}

			// send instruction to clear logos to printer
			Bitmap bitmap = new Bitmap(1, 1);
			bitmap.SetPixel(0, 0, Color.White);

			// Only ESC/POS gets its own builder here; Star and Star Page emulation both use the
			// Star builder.
			Byte[] logoData = (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS) ? ESCPOSCommandBuilder.BuildLogoStoreCommand(new Bitmap[] { bitmap }) : StarCommandBuilder.BuildLogoStoreCommand(new Bitmap[] { bitmap });
			Boolean didProgramData =
				this.printerConnection.SendDataToPrinter(
					this.view.View,
					new Byte[][] { logoData },
					new Int32[] { 6000 },
					5000, 30000,
					ProgressBarStyle.Continuous,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_ProgressBarTitle_ClearAllLogos,
					true);
		}

		/// <summary>
		/// Rebuilds the list labels as "#n name" numbered from 1, selects the entry that is the
		/// same object as selectedLogo, and sets the buttons. With logos A, B and C and B selected,
		/// the list is "#1 A", "#2 B", "#3 C" at index 1, and both move buttons are enabled. Null
		/// shows the empty state. Exceptions thrown by the view are swallowed.
		/// </summary>
		private void UpdateView(ILogo selectedLogo)
		{
			try
			{
				if (null != selectedLogo)
				{
					ILogo[] logos = this.logoSequence.Logos;
					Int32 selectedIndex = -1;
					String[] logoList = new String[logos.Length];
					for (Int32 i = 0; i < logos.Length; i++)
					{
						logoList[i] = "#" + (i + 1).ToString() + " " + logos[i].Name;
						// == on interface references compares object identity, so the selection
						// must be the same instance held by the sequence.
						if (selectedLogo == logos[i])
						{
							selectedIndex = i;
						}
					}

					this.view.UpdateLogoList(logoList, selectedIndex);
					this.view.PreviewLogo(selectedLogo.Name, selectedLogo.Size, selectedLogo.Image);

					// Adding stops at 255 logos, the same limit as the byte-sized logo numbers
					// used by the print commands.
					if (logos.Length < 255)
					{
						this.view.AddLogo_ButtonEnabled = true;
					}
					else
					{
						this.view.AddLogo_ButtonEnabled = false;
					}
					this.view.DeleteLogo_ButtonEnabled = true;
					if (selectedIndex > 0)
					{
						this.view.MoveLogoUp_ButtonEnabled = true;
					}
					else
					{
						this.view.MoveLogoUp_ButtonEnabled = false;
					}
					// If selectedLogo is not in the sequence, selectedIndex stays -1: move up is
					// disabled, and move down is enabled whenever the list is not empty.
					if (selectedIndex < (logos.Length - 1))
					{
						this.view.MoveLogoDown_ButtonEnabled = true;
					}
					else
					{
						this.view.MoveLogoDown_ButtonEnabled = false;
					}
					this.view.StoreLogos_ButtonEnabled = true;
					this.view.EditLogo_ButtonEnabled = true;
					this.view.TestPrintLogo_ButtonEnabled = true;
					this.view.ExportLogo_ButtonEnabled = true;
				}
				else
				{
					this.view.UpdateLogoList(new String[] { }, -1);
					this.view.ClearLogoPreview();
					this.view.AddLogo_ButtonEnabled = true;
					this.view.DeleteLogo_ButtonEnabled = false;
					this.view.MoveLogoUp_ButtonEnabled = false;
					this.view.MoveLogoDown_ButtonEnabled = false;
					this.view.StoreLogos_ButtonEnabled = false;
					this.view.EditLogo_ButtonEnabled = false;
					this.view.ExportLogo_ButtonEnabled = false;
					this.view.TestPrintLogo_ButtonEnabled = false;
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Reads a SavedLogo list and appends it to the live sequence; callers clear the sequence
		/// first. It rejects lists with more than 255 entries and checks that every file exists and
		/// is not too tall before adding anything. Entries are then added with their saved
		/// dithering, brightness and size. Each stored Path is resolved against loadLocation's
		/// folder. With showErrorMessage false, every rejection returns without a message.
		/// </summary>
		private void ImportLogosFromXml(FileInfo loadLocation, bool showErrorMessage)
		{

			XmlSerializer xmlDeserializer = new XmlSerializer(typeof(List<SavedLogo>));
			TextReader textReader = new StreamReader(loadLocation.FullName);

			List<SavedLogo> savedLogos;
			try
			{
				savedLogos = (List<SavedLogo>)xmlDeserializer.Deserialize(textReader);
			}
			catch (Exception exceptionOnXmlDeserialization)
			{
				if (showErrorMessage)
				{
					IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
					msgBox.Show(
						exceptionOnXmlDeserialization.InnerException.Message,
						Resources.String_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				return;
			}
			textReader.Close();

			// max logos
			if (savedLogos.Count > 255)
			{
				if (showErrorMessage)
				{
					this.view.ShowMessageBox(
						MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_OverMaxItem,
						MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
				return;
			}

			Int32 maxPrintableWidth, defPrintableWidth;
			MapPrinterModelToPrintableWidths(printerConnection.PrinterModel, printerConnection.PrinterEmulation, out maxPrintableWidth, out defPrintableWidth);

			// check files exist and size
			String path;
			// All checks run before anything is added, so a missing or too tall file leaves the
			// live sequence untouched.
			foreach (SavedLogo savedLogo in savedLogos)
			{
				path = loadLocation.DirectoryName + Path.DirectorySeparatorChar + savedLogo.Path;
				if (!File.Exists(path))
				{
					String fileName = Path.GetFileName(path);

					if (showErrorMessage)
					{
						this.view.ShowMessageBox(
							Resources.String_FileNotFound.Replace("XXXXXX", fileName),
							Resources.String_Failure,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					return;
				}

				// check that they would be able to be added to the logo sequence
				ILogoSequence seq = Factory.I.New_LogoSequence();
				ILogo logo = seq.AddLogo(path);
				Size imageSize = logo.Size;
				// Height
				if (imageSize.Height > ThermalPrinterMaxPrintableHeightInDots)
				{
					if (showErrorMessage)
					{
						this.view.ShowMessageBox(Resources.String_LogoTooTall, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					seq.DeleteLogo(logo);
					return;

				}
				// Width
				if (imageSize.Width > maxPrintableWidth)
				{
					if (showErrorMessage)
					{
						DialogResult result = this.view.ShowMessageBox(
							Resources.String_LogoWiderThenMax_YesNo,
							Resources.String_Warning,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning);

						if (result != DialogResult.Yes)
							return;
					}
					break;
				}
			}

			// Add Logo
			foreach (SavedLogo savedLogo in savedLogos)
			{
				try
				{
					ILogo restoredLogo =
						this.logoSequence.AddLogo(
						loadLocation.DirectoryName + Path.DirectorySeparatorChar + savedLogo.Path,
						savedLogo.DitheringMethod,
						savedLogo.Brightness,
						savedLogo.Size);

					Size imageSize = restoredLogo.Size;
					// Only the maximum width applies here, whereas interactive adding uses the
					// default width under ESC/POS. For example, under ESC/POS on TSP100 an
					// imported 560-dot logo keeps its width, because the maximum is 576.
					if (imageSize.Width > maxPrintableWidth)
					{
						restoredLogo.Resize(maxPrintableWidth);
					}

				}
				catch
				{
					if (showErrorMessage)
					{
						IMsgBoxProvider msgBox = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
						msgBox.Show(
						Resources.String_LogoCouldNotBeAdded,
						Resources.String_Failure,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Clears the current list before importing, so a rejected file leaves the list empty.
		/// UpdateView then runs once per logo, leaving the last logo selected.
		/// </summary>
		private void WhenImportListOfLogosRequested()
		{
			// prepare open-file-dialog from configured filter.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_ImportFileFilter;
			openFileDialog.Multiselect = false;
			openFileDialog.Title = MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_ImportLogoOpenDialog;

			// get a loading location from user.
			DialogResult result = openFileDialog.ShowDialog(this.view.View);
			if (result != DialogResult.OK)
			{
				return;
			}

			// start loading file
			FileInfo loadLocation
				= new FileInfo(openFileDialog.FileName);

			// begin loading xml from location.
			foreach (ILogo l in this.logoSequence.Logos)
			{
				this.logoSequence.DeleteLogo(l);
			}
			this.UpdateView(null);

			this.ImportLogosFromXml(loadLocation, true);
			foreach (ILogo l in this.logoSequence.Logos)
			{
				this.UpdateView(l);
			}
		}

		/// <summary>
		/// Repeats the save dialog while a name ending in ".prn" is chosen and the binary export
		/// warning is not confirmed; Cancel leaves without saving. A .prn name, compared ignoring
		/// case, writes raw printer commands. Any other name writes XML with the image folder
		/// beside it.
		/// </summary>
		private void WhenExportListOfLogosRequested()
		{
			// prepare save-file-dialog from configured filter.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.DefaultExt = ".xml";
			saveFileDialog.Filter = Resources.String_ExportFileFilter;
			saveFileDialog.Title = Resources.String_ExportLogoSaveDialog;

			// get a saveing location from user.
			DialogResult dialogResult;
			do
			{
				dialogResult = saveFileDialog.ShowDialog(this.view.View);
				if (dialogResult != DialogResult.OK)
				{
					return;
				}
			}
			while (false != Path.GetExtension(saveFileDialog.FileName).Equals(".prn")
				&& (DialogResult.Yes != this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_WarnExportByBinaryFileConfirmation,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Warning,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question)));

			// begin exporting xml to location.
			FileInfo saveLocation
				= new FileInfo(saveFileDialog.FileName);

			if (saveLocation.Extension.Equals(".prn", StringComparison.InvariantCultureIgnoreCase))
			{
				this.WhenExportLogosToPrnRequested(saveLocation.FullName);
			}
			else
			{
				ExportLogosToXml(saveLocation);
			}
		}

		#endregion

		/// <summary>
		/// Cuts the buffer into blockSize-byte pieces plus a shorter last piece and sends them in
		/// one call. For example, 10 bytes with blockSize 4 gives pieces of 4, 4 and 2 bytes. An
		/// empty buffer gives no pieces. Any exception, such as a DivideByZeroException when
		/// blockSize is 0, returns false.
		/// </summary>
		private Boolean SendDataToPrinterByMinimumUnit(
			Byte[] buffer,
			Int32 openPortTimeout,
			Int32 dataWriteTimeout,
			Int32 interval,
			Int32 blockSize,
			String progressBarTitle)
		{
			Boolean result = false;
			try
			{
				Int32 surplus = buffer.Length % blockSize;
				Int32 maxOfWholeNumberQuotient = buffer.Length / blockSize;

				// One extra slot is reserved only when a remainder exists.
				Byte[][] buf
					= new Byte[(0 < surplus)
					? maxOfWholeNumberQuotient + 1
					: maxOfWholeNumberQuotient][];

				Int32 lastPoint = 0;
				for (Int32 index = 0; index < maxOfWholeNumberQuotient; index++)
				{
					buf[index] = new Byte[blockSize];
					Array.Copy(buffer, lastPoint, buf[index], 0, blockSize);
					lastPoint += blockSize;
				}

				if (0 < surplus)
				{
					// last unit of block data.
					buf[maxOfWholeNumberQuotient] = new Byte[surplus];
					Array.Copy(buffer, lastPoint, buf[maxOfWholeNumberQuotient], 0, surplus);
				}

				result = this.printerConnection.SendDataToPrinter(
					this.view.View, // LogoStore form
					buf, // PrintStreams
					new Int32[] { 1000 }, // wait times
					openPortTimeout, // OpenPortTimeout
					dataWriteTimeout, // DataWriteTimeout
					ProgressBarStyle.Continuous, // ProgressBarStyle
					progressBarTitle, // ProgressBarTitle
					true); // ForceNotPrepareStatusAtStarting
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Prints the selected image directly, not the copy stored on the printer, and then cuts.
		/// SP2000, SP700, SP298 and SP500 use dot-matrix builders and other models use thermal
		/// builders. The transport depends on emulation, interface and model, as the branches below
		/// show. The send results are not checked.
		/// </summary>
		private void WhenTestPrintLogoRequested(Int32 index)
		{
			ILogo logo
				= this.logoSequence.Logos[index];

			PrinterModel printerModel
				= this.printerConnection.PrinterModel;

			if (this.printerConnection.PrinterEmulation == PrinterEmulation.Star)
			{
				Byte[] printImageCommand = new Byte[0];
				if ((printerModel == PrinterModel.SP2000) || (printerModel == PrinterModel.SP700) ||
						(printerModel == PrinterModel.SP298) || (printerModel == PrinterModel.SP500))
				{
					printImageCommand = StarCommandBuilder.BuildDotMatrixLineModeImagePrintCommand(logo.Image);
				}
				else
				{
					printImageCommand = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(logo.Image);
				}

				Byte[] partialCut
					= StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.CutFeed);
				// A USB port whose name starts with "USBPRN" gets the image split into pieces: 256
				// bytes for the dot-matrix models, 8192 bytes otherwise.
				if (this.printerConnection.InterfaceType == InterfaceType.USB &&
					this.printerConnection.PortName.StartsWith("USBPRN"))
				{
					List<Byte> printCommand = new List<Byte>(printImageCommand);
					Int32 offset = 0, chunk = 0;
					if ((this.printerConnection.PrinterModel == PrinterModel.SP2000) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP700) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP298) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP500))
					{
						chunk = 256;
					}
					else
					{
						chunk = 8 * 1024; //  bufferSize == 8192
					}
					List<Byte[]> printStream = new List<Byte[]>();
					// A 20000-byte command with 8192-byte chunks gives pieces of 8192, 8192 and
					// 3616 bytes, followed by the cut as its own stream.
					while (offset < printImageCommand.Length) // number of chunk 
					{
						Int32 sizeOfData = chunk < (printImageCommand.Length - offset) ? chunk : (printImageCommand.Length - offset);
						Byte[] buffer = printCommand.GetRange(offset, sizeOfData).ToArray();
						offset += sizeOfData;
						printStream.Add(buffer);
					}
					printStream.Add(partialCut);

					// One wait time per stream, all zero, so the lengths match.
					Int32[] waitOn = new Int32[printStream.Count];
					Array.Clear(waitOn, 0, waitOn.Length);

					this.printerConnection.SendDataToPrinter(
						this.view.View,
						printStream.ToArray(),
						waitOn,
						10000,
						30000,
						ProgressBarStyle.Continuous,
						Resources.String_ProgressBarTitle_PrintingLogo,
						true);
				}
				else
				{
					this.printerConnection.SendDataToPrinter(
						this.view.View,
						new Byte[][] { printImageCommand, partialCut },
						new Int32[] { 0, 0 },
						5000,
						30000,
						ProgressBarStyle.Continuous,
						Resources.String_ProgressBarTitle_PrintingLogo,
						true);
				}
			}
			else if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
			{
				Byte[] printCommand = new Byte[0];
				if ((printerModel == PrinterModel.SP2000) || (printerModel == PrinterModel.SP700) ||
						(printerModel == PrinterModel.SP298) || (printerModel == PrinterModel.SP500))
				{
					printCommand = ESCPOSCommandBuilder.BuildDotMatrixImagePrintCommand(logo.Image);
				}
				else
				{
					printCommand = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(logo.Image);
				}

				Byte[] cutCommand
					= ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.FeedCut);

				if ((printerModel == PrinterModel.SP2000) || (printerModel == PrinterModel.SP700) ||
						(printerModel == PrinterModel.SP298) || (printerModel == PrinterModel.SP500))
				{
					// ESC/POS dot-matrix printers on LAN get the image and cut joined and sent 4
					// bytes at a time, and the method returns before the common send below.
					if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS &&
							printerConnection.InterfaceType == InterfaceType.LAN)
					{
						List<Byte> carriage = new List<byte>();
						carriage.AddRange(printCommand);
						carriage.AddRange(cutCommand);
						SendDataToPrinterByMinimumUnit(carriage.ToArray(), 10000, 30000, 0, 4, Resources.String_ProgressBarTitle_PrintingLogo);
						return;
					}
				}
				this.printerConnection.SendDataToPrinter(
					this.view.View,
					new Byte[][] { printCommand, cutCommand },
					new Int32[] { 0, 0 },
					5000,
					30000,
					ProgressBarStyle.Continuous,
					Resources.String_ProgressBarTitle_PrintingLogo,
					true);
			}
			else if (printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
			{
				// Page mode needs an explicit height: 2000 for TSP800II and the height limit for
				// the TUP models. Any other model returns without printing.
				Int32 heightInPixel = 0;
				switch (printerModel)
				{
					case PrinterModel.TSP800II:
						heightInPixel = 2000;
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
					case PrinterModel.TUP542:
						heightInPixel = ThermalPrinterMaxPrintableHeightInDots;
						break;
					default:
						return;
				}

				Byte[] command
					= StarPageCommandBuilder.BuildThermalPageModeImagePrintCommand(this.logoSequence.Logos[index].Image, heightInPixel);

				this.printerConnection.SendDataToPrinter(
					this.view.View,
					new Byte[][] { command },
					new Int32[] { 0, 0 },
					5000,
					30000,
					ProgressBarStyle.Continuous,
					Resources.String_ProgressBarTitle_PrintingLogo,
					true);
			}
		}

		/// <summary>
		/// Checks the printer's logo memory first, then sends a store command built for the
		/// emulation. Star over a port starting with "USBPRN:" is sent in 8192-byte chunks, and
		/// ESC/POS dot-matrix models on LAN are sent 8 bytes at a time. An ArgumentException from a
		/// builder is shown as a warning. After a successful store, the user is offered a print of
		/// every logo.
		/// </summary>
		private void WhenStoreLogosRequested()
		{
			// Can be uploaded to the printer or not
			if (!this.CheckIfLogoDataCanBeStoredOnPrinter())
			{
				this.view.ShowMessageBox(
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_LogoMemoryOverflow_Warning,
					MivaDex.PrinterUtility.LogoStoreFn.Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			Boolean didProgramData = false;
			try
			{
				if (this.printerConnection.PrinterEmulation == PrinterEmulation.Star)
				{
					Byte[] logoDataCommand
						= StarCommandBuilder.BuildLogoStoreCommand(
						this.logoSequence.LogoImages);

					// USB port - send data stream in chunks
					if (this.printerConnection.InterfaceType == InterfaceType.USB &&
						this.printerConnection.PortName.StartsWith("USBPRN:"))
					{
						List<Byte> carriage = new List<Byte>(logoDataCommand);
						Int32 index = 0;
						List<Byte[]> stream = new List<Byte[]>();
						while (index < logoDataCommand.Length) // number of chunk 
						{
							// Each chunk is 8192 bytes or whatever remains; for example, 10000
							// bytes becomes 8192 and 1808.
							Int32 chunkSize = 8192 < (logoDataCommand.Length - index) ? 8192 : (logoDataCommand.Length - index);
							Byte[] buffer = carriage.GetRange(index, chunkSize).ToArray();
							index += chunkSize;
							stream.Add(buffer);
						}

						Int32[] waitOn = new Int32[stream.Count];
						Array.Clear(waitOn, 0, waitOn.Length);

						didProgramData =
							this.printerConnection.SendDataToPrinter(
								this.view.View,
								stream.ToArray(),
								waitOn,
								10000, // 10sec to OpenPort for USB
								30000,
								ProgressBarStyle.Continuous,
								Resources.String_ProgressBarTitle_StoringLogo,
								true);
					}
					else
					{
						didProgramData =
							this.printerConnection.SendDataToPrinter(
								this.view.View,
								new Byte[][] { logoDataCommand },
								new Int32[] { 1000 },
								10000,
								30000,
								ProgressBarStyle.Continuous,
								Resources.String_ProgressBarTitle_StoringLogo,
								true);
					}
				}
				else if (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
				{
					Byte[] logoDataCommand
						= ESCPOSCommandBuilder.BuildLogoStoreCommand(
						this.logoSequence.LogoImages);

					if (((this.printerConnection.PrinterModel == PrinterModel.SP2000) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP700) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP298) ||
						(this.printerConnection.PrinterModel == PrinterModel.SP500)) &&
						(printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS &&
						printerConnection.InterfaceType == InterfaceType.LAN))
					{
						// Storing uses 8-byte units here, while test printing on the same printers
						// uses 4-byte units.
						didProgramData = SendDataToPrinterByMinimumUnit(
							logoDataCommand,
							10000,
							30000,
							1000,
							8,
							Resources.String_ProgressBarTitle_StoringLogo);
					}
					else
					{
						didProgramData =
							this.printerConnection.SendDataToPrinter(
								this.view.View,
								new Byte[][] { logoDataCommand },
								new Int32[] { 1000 },
								10000,
								30000,
								ProgressBarStyle.Continuous,
								Resources.String_ProgressBarTitle_StoringLogo,
								true);
					}
				}
				else if (this.printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
				{
					Byte[] logoCommand
						= StarPageCommandBuilder.BuildLogoStoreCommand(this.logoSequence.LogoImages);

					didProgramData =
						this.printerConnection.SendDataToPrinter(
							this.view.View,
							new Byte[][] { logoCommand },
							new Int32[] { 1000 },
							10000,
							30000,
							ProgressBarStyle.Continuous,
							Resources.String_ProgressBarTitle_StoringLogo,
							true);
				}

			}
			catch (ArgumentException ex)
			{
				view.ShowMessageBox(
					ex.Message,
					Resources.String_Warning,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);

				return;
			}

			// ask user if they want to print the logos
			if (didProgramData == true)
			{
				DialogResult result = view.ShowMessageBox(
					Resources.String_LogoStored_PrintThem_YesNo,
					Resources.String_Success,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Information);

				if (result == DialogResult.Yes)
				{
					// Prints logos 1 to Count, so every logo just stored appears once with its
					// caption.
					Byte[] printCommand = this.MakePrintLogosCommand(this.printerConnection.PrinterEmulation, this.logoSequence.Count);

					Boolean didSendData =
						this.printerConnection.SendDataToPrinter(
							this.view.View,
							new Byte[][] { printCommand },
							new Int32[] { 1000 },
							5000,
							30000,
							ProgressBarStyle.Continuous,
							Resources.String_ProgressBarTitle_PrintingLogo,
							true);
				}
			}
		}

		// calculate Star, ESC/POS and StarPage command status of logos whether printer can store them or not.
		private Boolean CheckIfLogoDataCanBeStoredOnPrinter()
		{
			// Compares the size the builder computes for the store command with a byte limit for
			// each model. For example, SP700 allows (256 − 4) × 1024 = 258048 bytes, so a
			// 260000-byte command fails. A model not listed keeps the limit at 0, so any non-empty
			// command fails. An emulation not listed leaves the required size at 0, which passes.
			Int32 shortageOfLogoMemorySizeOfPrinter = 0;

			switch (this.printerConnection.PrinterModel)
			{
				case PrinterModel.TSP800II:
					if (this.printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
					{
						shortageOfLogoMemorySizeOfPrinter = (320 * 1024) - (8 * 1024);
					}
					else
					{
						shortageOfLogoMemorySizeOfPrinter = (512 * 1024) - (8 * 1024);
					}
					break;
				case PrinterModel.TSP1000:
					shortageOfLogoMemorySizeOfPrinter = 480 * 1024;
					break;
				case PrinterModel.TSP100:
					shortageOfLogoMemorySizeOfPrinter = (512 * 1024) - (8 * 1024);
					break;
				case PrinterModel.SP700:
				case PrinterModel.SP500:
				case PrinterModel.SP2000:
				case PrinterModel.SP298:
					shortageOfLogoMemorySizeOfPrinter = (256 * 1024) - (4 * 1024);
					break;
				case PrinterModel.TSP600:
				case PrinterModel.TSP650:
				case PrinterModel.TSP650II:
					shortageOfLogoMemorySizeOfPrinter = (320 * 1024) - (8 * 1024);
					break;
				case PrinterModel.TSP700II:
					shortageOfLogoMemorySizeOfPrinter = (512 * 1024) - (8 * 1024);
					break;
				case PrinterModel.TSP700:
					shortageOfLogoMemorySizeOfPrinter = (512 * 1024) - (8 * 1024);
					break;
				case PrinterModel.TUP592:
				case PrinterModel.TUP900:
					if ((this.printerConnection.PrinterEmulation == PrinterEmulation.Star)
					|| (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS))
					{
						shortageOfLogoMemorySizeOfPrinter = 440 * 1024;
					}
					else
					{
						shortageOfLogoMemorySizeOfPrinter = (256 * 1024) - (8 * 1024);
					}
					break;
				case PrinterModel.TUP542:
					if ((this.printerConnection.PrinterEmulation == PrinterEmulation.Star)
						|| (this.printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS))
					{
						shortageOfLogoMemorySizeOfPrinter = (512 * 1024) - (8 * 1024);
					}
					else
					{
						shortageOfLogoMemorySizeOfPrinter = (320 * 1024) - (8 * 1024);
					}
					break;
			}
			Int32 requiredSizeOfLogoStoreCommand = 0;
			switch (this.printerConnection.PrinterEmulation)
			{
				case PrinterEmulation.Star:
					requiredSizeOfLogoStoreCommand
						= StarCommandBuilder.CalculateLogoStoreCommandSize(
						this.logoSequence.LogoImages, false);
					break;
				case PrinterEmulation.ESCPOS:
					requiredSizeOfLogoStoreCommand
						= ESCPOSCommandBuilder.CalculateLogoStoreCommandSize(
						this.logoSequence.LogoImages, false);
					break;
				case PrinterEmulation.StarPage:
					requiredSizeOfLogoStoreCommand
						= StarPageCommandBuilder.CalculateLogoStoreCommandSize(
						this.logoSequence.LogoImages, false);
					break;
			}

			if (requiredSizeOfLogoStoreCommand > shortageOfLogoMemorySizeOfPrinter)
			{
				// Error, Can't store this logos to printer
				return false;
			}

			return true;
		}

		/// <summary>
		/// In Star Page emulation, selectedIndexHeight indexes the model's height array that the
		/// constructor gave the view, and only the single logo numbered upToNumber is printed at
		/// that height; for example, index 5 on TUP900 gives 2304. Other emulations print every
		/// logo from 1 to upToNumber with captions.
		/// </summary>
		private void WhenPrintLogosRequested(
			Int32 upToNumber,
			Int32 selectedIndexHeight)
		{
			printLogosUpToNumber = upToNumber;
			Byte[] printCommand = null;

			if (this.printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
			{
				Int32[] heightInPixelArray = null;
				switch (this.printerConnection.PrinterModel)
				{
					case PrinterModel.TSP800II:
						heightInPixelArray = starPageMode_printLogoHeightPixel_TSP800II;
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
						heightInPixelArray = starPageMode_printLogoHeightPixel_TUP900;
						break;
					case PrinterModel.TUP542:
						heightInPixelArray = starPageMode_printLogoHeightPixel_TUP500;
						break;
					default:
						throw new NotSupportedException();
				}

				// MakePrintLogoCommand throws for numbers outside 1 to 255.
				printCommand = MakePrintLogoCommand(
					printerConnection.PrinterEmulation,
					this.printLogosUpToNumber,
					heightInPixelArray[selectedIndexHeight]);
			}
			else
			{
				printCommand = this.MakePrintLogosCommand(this.printerConnection.PrinterEmulation, this.printLogosUpToNumber);
			}

			Boolean didSendData =
				this.printerConnection.SendDataToPrinter(
					this.view.View,
					new Byte[][] { printCommand },
					new Int32[] { 1000 },
					5000,
					30000,
					ProgressBarStyle.Continuous,
					Resources.String_ProgressBarTitle_PrintingLogo,
					true);
		}

		/// <summary>
		/// Returns the maximum and default printable widths in dots. The maximum widths are the
		/// same in both tables; ESC/POS lowers the default for several models, for example TSP100
		/// 576/512 under ESC/POS but 576/576 otherwise. Any model not listed throws
		/// NotSupportedException.
		/// </summary>
		internal static void MapPrinterModelToPrintableWidths(
			PrinterModel printerModel,
			PrinterEmulation printerEmulation,
			out Int32 maxPrintableWidth,
			out Int32 defPrintableWidth)
		{
			if (printerEmulation == PrinterEmulation.ESCPOS)
			{
				switch (printerModel)
				{
					case PrinterModel.TSP800II:
						maxPrintableWidth = 832;
						defPrintableWidth = 512;
						break;
					case PrinterModel.TSP100:
						maxPrintableWidth = 576;
						defPrintableWidth = 512;
						break;
					case PrinterModel.SP700:
					case PrinterModel.SP500:
					case PrinterModel.SP2000:
					case PrinterModel.SP298:
						maxPrintableWidth = 420;
						defPrintableWidth = 420;
						break;
					case PrinterModel.TSP600:
					case PrinterModel.TSP650:
					case PrinterModel.TSP650II:
						maxPrintableWidth = 576;
						defPrintableWidth = 512;
						break;
					case PrinterModel.TSP700II:
						maxPrintableWidth = 640;
						defPrintableWidth = 512;
						break;
					case PrinterModel.TSP700:
						maxPrintableWidth = 576;
						defPrintableWidth = 512;
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
						maxPrintableWidth = 832;
						defPrintableWidth = 832;
						break;
					case PrinterModel.TUP542:
						maxPrintableWidth = 640;
						defPrintableWidth = 576;
						break;
					case PrinterModel.TSP1000:
						maxPrintableWidth = 832;
						defPrintableWidth = 832;
						break;
					default:
						throw new NotSupportedException();
				}
			}
			else
			{
				switch (printerModel)
				{
					case PrinterModel.TSP800II:
						maxPrintableWidth = 832;
						defPrintableWidth = 832;
						break;
					case PrinterModel.TSP100:
						maxPrintableWidth = 576;
						defPrintableWidth = 576;
						break;
					case PrinterModel.SP700:
					case PrinterModel.SP500:
					case PrinterModel.SP2000:
					case PrinterModel.SP298:
						maxPrintableWidth = 420;
						defPrintableWidth = 420;
						break;
					case PrinterModel.TSP600:
					case PrinterModel.TSP650:
					case PrinterModel.TSP650II:
						maxPrintableWidth = 576;
						defPrintableWidth = 576;
						break;
					case PrinterModel.TSP700II:
						maxPrintableWidth = 640;
						defPrintableWidth = 576;
						break;
					case PrinterModel.TSP700:
						maxPrintableWidth = 576;
						defPrintableWidth = 576;
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
						maxPrintableWidth = 832;
						defPrintableWidth = 832;
						break;
					case PrinterModel.TUP542:
						maxPrintableWidth = 640;
						defPrintableWidth = 576;
						break;
					case PrinterModel.TSP1000:
						maxPrintableWidth = 832;
						defPrintableWidth = 832;
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}

		/// <summary>
		/// Builds one job that prints logos 1 to finalLogoNumber, each with a caption, and ends
		/// with a cut. The logos array is read at number − 1, so finalLogoNumber must not exceed
		/// the sequence length. Star Page emulation uses binary header and page-mode print
		/// commands. Star and ESC/POS use text captions and line feeds.
		/// </summary>
		internal Byte[] MakePrintLogosCommand(
			PrinterEmulation printerEmulation,
			Int32 finalLogoNumber)
		{
			if (printerEmulation == PrinterEmulation.StarPage)
			{
				List<Byte> buffer
					= new List<byte>();

				ILogo[] logos
					= this.logoSequence.Logos;

				Int32 pageModeMaxLines = 0;

				// Calc HeightInPixel
				PrinterModel printerModel
					= this.printerConnection.PrinterModel;
				switch (printerModel)
				{
					case PrinterModel.TSP800II:
						pageModeMaxLines = 2000;
						break;
					case PrinterModel.TUP592:
					case PrinterModel.TUP900:
					case PrinterModel.TUP542:
						pageModeMaxLines = ThermalPrinterMaxPrintableHeightInDots;
						break;
					default:
						pageModeMaxLines = 0;
						break;
				}

				// Initialization command (ESC @)
				buffer.AddRange(new byte[] {
					(byte)0x1b,
					(byte)0x40 });

				for (Int32 number = 1; number <= finalLogoNumber; number++)
				{
					// Each logo prints at its own height, capped at the model's page limit; a
					// 2500-dot logo on TSP800II prints at 2000.
					Int32 heightInPixel
						= (logos[number - 1].Image.Height > pageModeMaxLines)
						? pageModeMaxLines
						: logos[number - 1].Image.Height;

					// print each logo with number by "Header command" + "Print Logo command"
					buffer.AddRange(MakePrintLogoHeaderCommand(number));
					buffer.AddRange(
						StarPageCommandBuilder.BuildLogoPrintCommand((byte)number, heightInPixel));
				}

				// Partical Cut Command
				buffer.AddRange(MivaDex.Helpers.CommandBuilders.StarPageCommandBuilder.BuildCutCommand(StarPageCommandBuilder.CutType.CutFeed));

				return buffer.ToArray();
			}
			else
			{
				ASCIIEncoding asciiEncoding = new ASCIIEncoding();

				List<Byte[]> dataList = new List<byte[]>();
				// A reset followed by two line feeds comes before the first caption.
				dataList.Add(
					new Byte[] {
						0x1b, 0x40, //Initialization command (ESC @)
						0x0a, 0x0a });
				for (Int32 number = 1; number <= finalLogoNumber; number++)
				{
					// Each logo gets a "logo #n" caption line before it and two line feeds after
					// it.
					dataList.Add(asciiEncoding.GetBytes("logo #" + number.ToString() + "\n"));
					if (printerEmulation == PrinterEmulation.Star)
					{
						dataList.Add(StarCommandBuilder.BuildLogoPrintCommand((Byte)number));
					}
					else if (printerEmulation == PrinterEmulation.ESCPOS)
					{
						dataList.Add(ESCPOSCommandBuilder.BuildLogoPrintCommand((Byte)number));
					}
					dataList.Add(asciiEncoding.GetBytes("\n\n"));
				}

				if (printerEmulation == PrinterEmulation.Star)
				{
					dataList.Add(
						StarCommandBuilder.BuildCutCommand(
						StarCommandBuilder.CutType.CutFeed));
				}
				else if (printerEmulation == PrinterEmulation.ESCPOS)
				{
					dataList.Add(
						ESCPOSCommandBuilder.BuildCutCommand(
						ESCPOSCommandBuilder.CutType.FeedCut));
				}

				// Sums the piece lengths, then copies each piece in order. Pieces of 4, 7 and 3
				// bytes give a 14-byte array with offsets 0, 4 and 11.
				Int32 commandSize = 0;
				foreach (Byte[] buffer in dataList)
				{
					commandSize += buffer.Length;
				}
				Byte[] commands = new Byte[commandSize];
				Int32 index = 0;
				foreach (Byte[] buffer in dataList)
				{
					Array.Copy(buffer, 0, commands, index, buffer.Length);
					index += buffer.Length;
				}
				return commands;
			}
		}

		/// <summary>
		/// File name of the autosaved list, in the executable's folder.
		/// </summary>
		private static String SETTING_FILE_NAME = "LogoStoreFn_LastTimeEditData.xml";

		/// <summary>
		/// Captured on the thread that constructs the presenter, and applied by LoadFormWorker to
		/// its own thread.
		/// </summary>
		private CultureInfo culture = Thread.CurrentThread.CurrentUICulture;

		/// <summary>
		/// Heights offered for Star Page printing, indexed by the position the user picks in the
		/// view. The TUP arrays add 2304, matching the height limit.
		/// </summary>
		private static Int32[] starPageMode_printLogoHeightPixel_TSP800II = new Int32[] { 400, 800, 1200, 1600, 2000 };
		private static Int32[] starPageMode_printLogoHeightPixel_TUP900 = new Int32[] { 400, 800, 1200, 1600, 2000, 2304 };
		private static Int32[] starPageMode_printLogoHeightPixel_TUP500 = new Int32[] { 400, 800, 1200, 1600, 2000, 2304 };
	}
}
