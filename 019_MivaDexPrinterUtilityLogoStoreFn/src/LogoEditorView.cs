/*
 * The form is the view side of a logo editor. A presenter registers handlers through the Subscribe
 * methods, and the form raises them when the user moves the size or brightness bars, switches
 * dithering, test prints, exports, restores or closes. The presenter sends results back through
 * UpdateLogoPreview, which sets the controls while doingUIUpdates is true, so the ValueChanged and
 * CheckedChanged events this causes are not sent back as new requests. ShowDialog compares the
 * logo width with the size bar range that Initialize sets.
 */
#region Logo Store

using System;
using System.Drawing;
using System.Windows.Forms;

using MivaDex.PrinterUtility.LogoStoreFn2.Properties;

#endregion

namespace MivaDex.PrinterUtility.LogoStoreFn2
{
	internal partial class LogoEditorView : Form, ILogoEditorView
	{
		#region Fields

		/// <summary>
		/// While true, the control handlers return without raising any event. It is set only around
		/// programmatic updates to the controls.
		/// </summary>
		private bool doingUIUpdates;

		#endregion

		#region Constructors

		#region LogoEditorView actual construction

		internal LogoEditorView()
		{
			InitializeComponent();

			this.Icon = Resources.AppIcon;
		}

		#endregion

		#endregion

		#region ILogoEditorView

		DialogResult ILogoEditorView.ShowDialog(ILogo logo)
		{
			// A bitmap wider than the size bar's maximum makes the form raise the restore event
			// before the preview is filled. The event is raised without a null check, so this case
			// needs a subscribed restore handler.
			if (this.hScrollBar_Size.Maximum < logo.ScaledAndDitheredBitmap.Bitmap.Width)
			{
				this.restoreOriginalLogoRequestedEvent();
			}

			// Brightness is held as a fraction and shown as a whole percent, truncated toward
			// zero; for example, 1.0 becomes 100.
			this.UpdateLogoPreview2(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)(logo.Brightness * 100));

			return this.ShowDialog();
		}

		/// <summary>
		/// Updates the logo preview.
		/// </summary>
		void ILogoEditorView.UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness)
		{
			this.UpdateLogoPreview2(bitmap, ditheringMethod, brightness);
		}

		private void UpdateLogoPreview2(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness)
		{
			this.doingUIUpdates = true;
			this.pictureBox_Preview.Image = bitmap;
			// Setting Value outside the bar's Minimum to Maximum range throws
			// ArgumentOutOfRangeException. The width and the brightness must therefore lie within
			// the ranges of their bars.
			this.hScrollBar_Size.Value = bitmap.Width;
			this.label_CurrentSize.Text = bitmap.Width.ToString() + " x " + bitmap.Height.ToString() + Resources.String_Pixels;
			this.hScrollBar_Brightness.Value = brightness;
			this.label_CurrentBrightness.Text = brightness.ToString() + " %";
			// Every method other than FloydSteignberg is shown as Straight.
			if (ditheringMethod == DitheringMethod.FloydSteignberg)
			{
				this.radioButton_FloydSteirnberg_DitheringMethod.Checked = true;
			}
			else
			{
				this.radioButton_Straight_DitheringMethod.Checked = true;
			}
			this.doingUIUpdates = false;
		}

		Control ILogoEditorView.View
		{
			get { return this; }
		}

		DialogResult ILogoEditorView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Off the UI thread, the message box runs through Invoke on the form's thread, and the
			// closure captures its result. Ignore is only the value held before the delegate
			// assigns it.
			if (this.InvokeRequired)
			{
				DialogResult dialogResult = DialogResult.Ignore;
				Invoke(new MethodInvoker(() => dialogResult = MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon)));

				return dialogResult;
			}

			return MivaDex.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
		}

		#endregion

		#region UI events handlers

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			// Cancel reports false to the closing handler. The explicit Close runs only when a
			// handler is subscribed.
			if (this.closingLogoEditorWindowRequestedEvent != null)
			{
				this.closingLogoEditorWindowRequestedEvent(false);
				this.Close();
			}
		}

		private void button_ExportEditedImage_Click(object sender, EventArgs e)
		{
			// The form writes no file itself: it passes the chosen path to the export handler, and
			// only after the user confirms the dialog.
			var saveFileDialog = new SaveFileDialog() { Filter = Resources.String_FileFilter };
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (this.editedLogoExportRequestedEvent != null)
			{
				this.editedLogoExportRequestedEvent(saveFileDialog.FileName);
			}
		}

		void ILogoEditorView.Initialize(string logoName, int maxWidth)
		{
			this.doingUIUpdates = true;
			this.Text = logoName;
			this.hScrollBar_Size.Minimum = 1;
			// The highest value a user can reach on an HScrollBar is Maximum - LargeChange + 1, so
			// adding LargeChange - 1 makes that top value exactly maxWidth. For example, with
			// maxWidth 576 and LargeChange 10, Maximum is 585 and the top reachable value is 576.
			this.hScrollBar_Size.Maximum = maxWidth - 1 + this.hScrollBar_Size.LargeChange;
			this.doingUIUpdates = false;
		}
		#endregion

		#region ILogoEditorView events

		void ILogoEditorView.SubscribeChangeBrightnessRequestedEvent(ChangeBrightnessRequestedHandler handler)
		{
			this.changeBrightnessRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeChangeSizeRequestedEvent(ChangeSizeRequestedHandler handler)
		{
			this.changeSizeRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeChangeDitheringMethodRequestedEvent(ChangeDitheringMethodRequestedHandler handler)
		{
			this.changeDitheringMethodRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler)
		{
			this.restoreOriginalLogoRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeEditedLogoTestPrintRequestedEvent(EditedLogoTestPrintRequestedEventHandler handler)
		{
			this.editedLogoTestPrintRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeEditedLogoExportRequestedEvent(EditedLogoExportRequestedEventHandler handler)
		{
			this.editedLogoExportRequestedEvent += handler;
		}

		void ILogoEditorView.SubscribeClosingLogoEditorWindowRequestedEvent(ClosingLogoEditorWindowRequestedEventHandler handler)
		{
			this.closingLogoEditorWindowRequestedEvent += handler;
		}

		/// <summary>
		/// These events are private, so handlers can join them only through the Subscribe methods
		/// above.
		/// </summary>
		private event ChangeBrightnessRequestedHandler changeBrightnessRequestedEvent;

		private event ChangeSizeRequestedHandler changeSizeRequestedEvent;

		private event ChangeDitheringMethodRequestedHandler changeDitheringMethodRequestedEvent;

		private event RestoreOriginalLogoRequestedEventHandler restoreOriginalLogoRequestedEvent;

		private event EditedLogoTestPrintRequestedEventHandler editedLogoTestPrintRequestedEvent;

		private event EditedLogoExportRequestedEventHandler editedLogoExportRequestedEvent;

		private event ClosingLogoEditorWindowRequestedEventHandler closingLogoEditorWindowRequestedEvent;

		#endregion

		#region Control event handlers

		private void hScrollBar_Brightness_ValueChanged(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (this.changeBrightnessRequestedEvent == null)
			{
				return;
			}
			// The raw bar value is sent on its own scale, the same percent scale that
			// UpdateLogoPreview receives.
			this.changeBrightnessRequestedEvent(this.hScrollBar_Brightness.Value);
		}

		private void hScrollBar_Size_ValueChanged(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (this.changeSizeRequestedEvent == null)
			{
				return;
			}
			int preferredWidth = this.hScrollBar_Size.Value;
			this.changeSizeRequestedEvent(preferredWidth);
		}

		/// <summary>
		/// Only the Floyd button is wired. Checking one radio button unchecks the other, so this
		/// handler fires once on every switch and reads Checked to choose the method.
		/// </summary>
		private void radioButton_FloydS_CheckedChanged(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (changeDitheringMethodRequestedEvent == null)
			{
				return;
			}
			if (this.radioButton_FloydSteirnberg_DitheringMethod.Checked)
			{
				this.changeDitheringMethodRequestedEvent(DitheringMethod.FloydSteignberg);
			}
			else
			{
				this.changeDitheringMethodRequestedEvent(DitheringMethod.Straight);
			}
		}

		private void button_TestPrint_Click(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (this.editedLogoTestPrintRequestedEvent == null)
			{
				return;
			}
			this.editedLogoTestPrintRequestedEvent();
		}

		private void button_RestoreOriginal_Click(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (this.restoreOriginalLogoRequestedEvent == null)
			{
				return;
			}
			this.restoreOriginalLogoRequestedEvent();
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			if (this.doingUIUpdates == true)
			{
				return;
			}
			if (this.closingLogoEditorWindowRequestedEvent == null)
			{
				return;
			}
			// The handler is told true before the form closes, and the button's DialogResult is
			// OK.
			this.closingLogoEditorWindowRequestedEvent(true);
			this.Close();
		}

		#endregion
	}
}
