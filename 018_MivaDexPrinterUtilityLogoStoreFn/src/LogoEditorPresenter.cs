/*
 * Drives the logo editor window. It takes a logo, attaches handlers to the view's events, applies
 * each size, dithering or restore request directly to the logo, and then refreshes the preview.
 * The width, dithering method and brightness the logo had on entry are kept, so closing without
 * saving can put them back. A test print turns the current dithered image into printer commands
 * for Star line mode, ESC/POS or Star page mode. It picks a dot-matrix or thermal builder by
 * printer model and, for some connections, splits the data into chunks before handing it to the
 * printer connection. All work happens in the constructor, which ends by showing the view, and in
 * the handlers it subscribes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MivaDex.Helpers.CommandBuilders;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using PrinterModel = MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel;

namespace MivaDex.PrinterUtility.LogoStoreFn
{
    internal class LogoEditorPresenter
    {
        private ILogoEditorView view;

        private ILogo logo;

        /// <summary>
        /// These three values are captured in the constructor and restored by
        /// WhenClosingLogoEditorWindowReqested when changes are discarded.
        /// </summary>
        private int preEditWidth;
        private float preEditBrightness;
        private DitheringMethod preEditDithering;

        private int maxPrintableWidth;
        private int defPrintableWidth;
        /// <summary>
        /// True until the first oversize warning is shown. It starts out false when the logo is
        /// already wider than the default printable width.
        /// </summary>
        private bool warnOnOversizeRequest;

        private IPrinterConnection printerConnection;

        public LogoEditorPresenter(ILogoEditorView _view, int _maxPrintableWidth, int _defPrintableWidth, ILogo _logo, IPrinterConnection _printerConnection)
        {
            printerConnection = _printerConnection;

            view = _view;
            logo = _logo;

            preEditWidth = logo.Size.Width;
            preEditDithering = logo.DitheringMethod;
            preEditBrightness = logo.Brightness;

            maxPrintableWidth = _maxPrintableWidth;
            defPrintableWidth = _defPrintableWidth;
            Size imageSize = logo.Size;
            // Lowers the width limit so that scaling the logo to that width keeps its height at
            // 2304 or less. For example, a 500×1000 logo with a limit of 1600 gives 1000*1600/500
            // = 3200, which is over 2304, so the limit becomes 2304*500/1000 = 1152. Integer
            // division truncates both results.
            if ((imageSize.Height * maxPrintableWidth / imageSize.Width) > 2304)
            {
                maxPrintableWidth = 2304 * imageSize.Width / imageSize.Height;
            }

            // A logo already wider than the default width never triggers the warning. A logo at or
            // below that width is warned the first time a request goes past it.
            if (imageSize.Width > defPrintableWidth)
            {
                warnOnOversizeRequest = false;
            }
            else
            {
                warnOnOversizeRequest = true;
            }

            // The factory keeps no reference to this presenter, so these subscriptions are its
            // only link to the window.
            view.SubscribeLogoSizeChangeRequestedEvent(new LogoSizeChangeRequestedEventHandler(WhenChangeLogoSizeRequested));
            view.SubscribeLogoDitheringChangeRequestedEvent(new LogoDitheringChangeRequestedEventHandler(WhenChangeLogoDitheringRequested));

            view.SubscribeRestoreOriginalLogoRequestedEvent(new RestoreOriginalLogoRequestedEventHandler(WhenRestoreOriginalRequested));

            view.SubscribeLogoTestPrintRequestedEvent(new LogoTestPrintRequestedEventHandler(WhenLogoTestPrintRequested));
            view.SubscribeLogoExportRequestedEvent(new LogoExportRequestedEventHandler(WhenLogoExportRequested));

            view.SubscribeClosingLogoEditorWindowReqestedEvent(new ClosingLogoEditorWindowReqestedEventHandler(WhenClosingLogoEditorWindowReqested));

            // Passes the possibly lowered limit, so the view's size control already respects the
            // 2304 height cap.
            view.Initialize(logo.Name, maxPrintableWidth);

            view.UpdateLogoPreview(logo.Image, logo.DitheringMethod, logo.Brightness);

            view.Show();
        }

        /// <summary>
        /// When changes are discarded, the logo is resized to its entry width first and then
        /// redithered with its entry settings. That order matters because ApplyDithering works on
        /// the current scaled copy. Saving needs no work here, since every edit was already applied
        /// to the logo itself.
        /// </summary>
        private void WhenClosingLogoEditorWindowReqested(bool saveChangesToLogo)
        {
            if (saveChangesToLogo == false)
            {
                logo.Resize(preEditWidth);
                logo.ApplyDithering(preEditDithering, preEditBrightness);
                view.UpdateLogoPreview(logo.Image, logo.DitheringMethod, logo.Brightness);
            }
        }

        private void WhenChangeLogoSizeRequested(int requestedSize)
        {
            //Disable the test print button during the redraw
            //  the redraw can take a while for the dithering algorithm of 2 colour logos.

            view.TestPrintEnabled = false;

            // The warning appears at most once per editor session. The resize goes ahead whether
            // or not it is shown.
            if (warnOnOversizeRequest == true && requestedSize > defPrintableWidth)
            {
                view.ShowMessageBox(Properties.Resources.String_WarnOnResizeOverDefPrintableWidth,
                                    Properties.Resources.String_Warning,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                warnOnOversizeRequest = false;
            }

            logo.Resize(requestedSize);

            view.UpdateLogoPreview(logo.Image, logo.DitheringMethod, logo.Brightness);
            
            view.TestPrintEnabled = true;
        }

        /// <summary>
        /// Method and brightness are applied together, and the width stays as it is.
        /// </summary>
        private void WhenChangeLogoDitheringRequested(DitheringMethod requestedDitheringMethod, float requestedBrightness)
        {
            //Disable the test print button during the redraw
            //  the redraw can take a while for the dithering algorithm of 2 colour logos.

            view.TestPrintEnabled = false;

            logo.ApplyDithering(requestedDitheringMethod, requestedBrightness);

            view.UpdateLogoPreview(logo.Image, logo.DitheringMethod, logo.Brightness);
  
            view.TestPrintEnabled = true; 
        }

        /// <summary>
        /// RestoreOriginal brings back the file's full width, which can exceed what this editor
        /// allows. In that case the logo is scaled down to maxPrintableWidth before the preview is
        /// refreshed.
        /// </summary>
        private void WhenRestoreOriginalRequested()
        {
            logo.RestoreOriginal();
            if (logo.Size.Width > maxPrintableWidth)
            {
                logo.Resize(maxPrintableWidth);
            }

            view.UpdateLogoPreview(logo.Image, logo.DitheringMethod, logo.Brightness);
        }

        /// <summary>
        /// Chooses the command format from the connection's emulation. An emulation other than
        /// Star, ESCPOS or StarPage sends nothing.
        /// </summary>
        private void WhenLogoTestPrintRequested()
        {
            PrinterModel printerModel = printerConnection.PrinterModel;

            if (printerConnection.PrinterEmulation == PrinterEmulation.Star)
            {
                Byte[] sequence = new Byte[0];

                // DR_2On, DR_3n, DR_4n and DR_5n use the dot-matrix builder; every other model
                // uses the thermal one.
                if (printerModel == PrinterModel.DR_2On
                    || printerModel == PrinterModel.DR_3n
                    || printerModel == PrinterModel.DR_4n
                    || printerModel == PrinterModel.DR_5n)
                {
                    sequence = StarCommandBuilder.BuildDotMatrixLineModeImagePrintCommand(logo.Image);
                }
                else
                {
                    sequence = StarCommandBuilder.BuildThermalLineModeImagePrintCommand(logo.Image);
                }

                Byte[] cutCommand = StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.Partial);

                // USB connections whose port name starts with USBPRN get the image split into
                // chunks no larger than the model's receive buffer, with the cut command added as
                // a separate last chunk. Other connections send the image and the cut as two
                // pieces.
                if (printerConnection.InterfaceType ==  InterfaceType.USB
                   && printerConnection.PortName.StartsWith("USBPRN"))
                {
                    UInt32 ReceiveBufferSize;

                    var sequenceListByteArray = new System.Collections.Generic.List<Byte>(sequence);

                    //位置カウンタ
                    Int32 count = 0;

                    if (printerConnection.PrinterModel == PrinterModel.DR_2On
                        || printerConnection.PrinterModel == PrinterModel.DR_3n
                        || printerConnection.PrinterModel == PrinterModel.DR_4n
                        || printerConnection.PrinterModel == PrinterModel.DR_5n)
                    {
                        // The chunk size is 256 bytes for the four dot-matrix models and 8 KiB for
                        // the rest. For example, a 600-byte image on those models splits into 256,
                        // 256 and 88.
                        ReceiveBufferSize = 256;
                    }
                    else
                    {
                        ReceiveBufferSize = 8 * 1024;
                    }

                    //リストを分割
                    System.Collections.Generic.List<Byte[]> commandList = new System.Collections.Generic.List<Byte[]>();

                    while (count < sequence.Length)
                    {
                        Int32 copyRange;

                        // A full buffer-sized chunk is taken while more than that remains, then
                        // whatever is left. This makes only the last image chunk shorter and stops
                        // the loop when count reaches the length.
                        if (ReceiveBufferSize < sequence.Length - count)
                        {
                            copyRange = (Int32)ReceiveBufferSize;
                        }
                        else
                        {
                            copyRange = sequence.Length - count;
                        }

                        var buff = sequenceListByteArray.GetRange(count, copyRange);
                        count = count + copyRange;

                        commandList.Add(buff.ToArray());
                    }

                    commandList.Add(cutCommand);

                    // One retry count per chunk, including the cut, each set to zero.
                    Int32[] maxRetryCounts = new Int32[commandList.Count];
                    System.Array.Clear(maxRetryCounts, 0, maxRetryCounts.Length);

                    // This path uses an open-port timeout of 10000, against 5000 on the other
                    // paths.
                    printerConnection.SendDataToPrinter(view.View,
                                                        commandList.ToArray(),
                                                        maxRetryCounts,
                                                        10000,
                                                        30000,
                                                        ProgressBarStyle.Continuous,
                                                        Properties.Resources.String_ProgressBarTitle_PrintingLogo,
                                                        true);
                }
                else
                {
                    // Two chunks, the image and then the cut, each with a zero retry count.
                    printerConnection.SendDataToPrinter(view.View,
                                                        new Byte[2][] { sequence, cutCommand },
                                                        new Int32[2],
                                                        5000,
                                                        30000,
                                                        ProgressBarStyle.Continuous,
                                                        Properties.Resources.String_ProgressBarTitle_PrintingLogo,
                                                        true);
                }
            }
            else if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
            {
                Byte[] sequence = new Byte[0];

                if (printerModel == PrinterModel.DR_2On
                    || printerModel == PrinterModel.DR_3n
                    || printerModel == PrinterModel.DR_4n
                    || printerModel == PrinterModel.DR_5n)
                {
                    sequence = ESCPOSCommandBuilder.BuildDotMatrixImagePrintCommand(logo.Image);
                }
                else
                {
                    sequence = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(logo.Image);
                }

                Byte[] cutCommand = ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.Partial);

                //DR LANの場合は送信バッファに分割を行う。
                if (printerModel == PrinterModel.DR_2On
                    || printerModel == PrinterModel.DR_3n
                    || printerModel == PrinterModel.DR_4n
                    || printerModel == PrinterModel.DR_5n)
                {
                    // For these models on a LAN interface, the image and cut are joined into one
                    // buffer and sent in 4-byte blocks. The method then returns before the
                    // two-chunk send below.
                    if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS
                        && printerConnection.InterfaceType == InterfaceType.Lan)
                    {
                        System.Collections.Generic.List<Byte> sendCommandList = new System.Collections.Generic.List<Byte>();
                        sendCommandList.AddRange(sequence);
                        sendCommandList.AddRange(cutCommand);

                        SendDataToPrinterByMinimumUnit(sendCommandList.ToArray(), 10000, 30000, 0, 4, Properties.Resources.String_ProgressBarTitle_PrintingLogo);
                        return;
                    }
                }

                printerConnection.SendDataToPrinter(view.View,
                                                    new Byte[2][] { sequence, cutCommand },
                                                    new Int32[2],
                                                    5000,
                                                    30000,
                                                    ProgressBarStyle.Continuous,
                                                    Properties.Resources.String_ProgressBarTitle_PrintingLogo,
                                                    true);
            }
            else if (printerConnection.PrinterEmulation == PrinterEmulation.StarPage)
            {
                // The page width given to the builder depends on the model: 2000 for DR_1, and
                // 2304 for DR_3, DR_4 and DR_5. Any other model returns without printing.
                Int32 maxPrintWidth = 0;

                switch (printerModel)
                {
                    case PrinterModel.DR_1:
                        maxPrintWidth = 2000;
                        break;
                    case PrinterModel.DR_3:
                    case PrinterModel.DR_4:
                    case PrinterModel.DR_5:
                        maxPrintWidth = 2304;
                        break;
                    default:
                        return;
                }

                // Page mode sends the image as a single chunk with no separate cut command.
                Byte[] sequence = StarPageCommandBuilder.BuildThermalPageModeImagePrintCommand(logo.Image, maxPrintWidth);

                printerConnection.SendDataToPrinter(view.View,
                                                    new Byte[1][] { sequence },
                                                    new Int32[2],
                                                    5000,
                                                    30000,
                                                    ProgressBarStyle.Continuous,
                                                    Properties.Resources.String_ProgressBarTitle_PrintingLogo,
                                                    true);
            }
        }

        /// <summary>
        /// Saves the dithered image exactly as the preview shows it. Any exception while saving is
        /// caught and reported in an error message box instead of propagating.
        /// </summary>
        private void WhenLogoExportRequested(string fileName)
        {
            try
            {
                logo.Image.Save(fileName);
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_FileCouldNotBeSaved,
                                    Properties.Resources.String_Failure,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Splits buffer into blockSize pieces, with a shorter last piece for any remainder, and
        /// sends them all in one call. For example, 10 bytes with blockSize 4 gives quotient 2 and
        /// remainder 2, so the pieces are 4, 4 and 2 bytes. It returns the connection's result, or
        /// false if anything throws, including a blockSize of 0.
        /// </summary>
        private Boolean SendDataToPrinterByMinimumUnit(Byte[] buffer, Int32 openPortTimeout, Int32 dataWriteTimeout, Int32 interval, Int32 blockSize, String progressBarTitle)
        {
            Boolean result = false;

            try
            {
                //指定したサイズで分割して通信用のリストに入れる
                Int32 remainder = buffer.Length % blockSize;
                Int32 quotient = buffer.Length / blockSize;

                // One extra slot is added only when a remainder exists, so an exact multiple of
                // blockSize has no empty piece.
                Byte[][] sendList = new Byte[remainder > 0 ? quotient + 1 : quotient][];
                Int32 remainSize = 0;
                for (int i = 0; i < quotient; i++)
                {
                    sendList[i] = new Byte[blockSize];
                    Array.Copy(buffer, remainSize, sendList[i], 0, blockSize);

                    remainSize = remainSize + blockSize;
                }
                if (remainder > 0)
                {
                    sendList[quotient] = new Byte[remainder];
                    Array.Copy(buffer, remainSize, sendList[quotient], 0, remainder);
                }

                result = printerConnection.SendDataToPrinter(view.View,
                                                             sendList,
                                                             new Int32[] { 1000 },
                                                             openPortTimeout,
                                                             dataWriteTimeout,
                                                             ProgressBarStyle.Continuous,
                                                             progressBarTitle,
                                                             true);
            }
            catch
            {
                result = false;
            }

            return result;
        }
    }
}
