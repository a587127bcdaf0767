using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterUtilityFn.App
{
    /// <summary>
    /// The main window: the plug-in list on the left, the selected plug-in's Display on the right.
    /// </summary>
    public class MainWindow : Form
    {
        private readonly IPrinterConnection printerConnection;
        private readonly ListView listViewFunctions = new ListView();
        private readonly Panel panelDisplay = new Panel();
        private readonly ImageList imageListIcons = new ImageList();
        private List<IPrinterUtilityFn> functions = new List<IPrinterUtilityFn>();

        public MainWindow(IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;

            this.Text = "Printer Utility";
            this.ClientSize = new Size(960, 640);
            this.imageListIcons.ImageSize = new Size(32, 32);
            this.listViewFunctions.Dock = DockStyle.Left;
            this.listViewFunctions.Width = 280;
            this.listViewFunctions.View = View.Tile;
            this.listViewFunctions.TileSize = new Size(260, 48);
            this.listViewFunctions.LargeImageList = this.imageListIcons;
            this.listViewFunctions.MultiSelect = false;
            this.listViewFunctions.HideSelection = false;
            this.listViewFunctions.Columns.Add("Title");
            this.listViewFunctions.Columns.Add("Description");
            this.listViewFunctions.SelectedIndexChanged += (s, e) => this.ShowSelectedFunction();
            this.panelDisplay.Dock = DockStyle.Fill;
            this.panelDisplay.AutoScroll = true;
            this.Controls.Add(this.panelDisplay);
            this.Controls.Add(this.listViewFunctions);
            this.Load += (s, e) => this.ShowFunctionList();
        }

        /// <summary>
        /// Shows the printer connection wizard (024) in a dialog. True when the user finished it
        /// with Done, so that the connection holds the printer chosen; false when the user
        /// cancelled or closed it. Help is not offered, as the help file is not shipped.
        /// </summary>
        public static bool ShowConnectionWizard(IPrinterConnection printerConnection)
        {
            MivaDex.Helpers.WizardControl.IWizard wizard =
                MivaDex.PrinterUtility.PrinterConnectionWizard.Factory.I.New_PrinterConnectionWizard(false, true, printerConnection);
            return ShowWizard(wizard, "Printer Connection");
        }

        /// <summary>
        /// The media setting results that 024's media-setting wizard starts at: its factory maps each
        /// to a first pane.
        /// </summary>
        public static readonly MediaSettingResult[] MediaSettingStartResults =
        {
            MediaSettingResult.SensorType_ExtensionMode,
            MediaSettingResult.probablyM220,
            MediaSettingResult.probablyM200,
            MediaSettingResult.PaperType_ExtensionMode,
            MediaSettingResult.AdjustSensorPosition,
        };

        /// <summary>
        /// A label printer (mC-Label2, mC-Label3) whose media setting is not registered yet (media
        /// init state) is set up from the paper type: the connection's MediaSettingResult becomes
        /// SensorType_ExtensionMode. Nothing in the tree sets a start result; this rule is this
        /// build's choice. A printer that cannot be asked is left as it is.
        /// </summary>
        public static void CheckMediaSetting(IPrinterConnection printerConnection)
        {
            if (printerConnection.PrinterModel != PrinterModel.MCL21 && printerConnection.PrinterModel != PrinterModel.MCL32) return;
            printerConnection.GetMediaInitState(null, out bool isRegistered, out DialogResult dialogResult);
            if (dialogResult == DialogResult.OK && !isRegistered)
                printerConnection.MediaSettingResult = MediaSettingResult.SensorType_ExtensionMode;
        }

        /// <summary>
        /// Shows 024's media-setting wizard in a dialog when the connection's MediaSettingResult is
        /// one of its start results; otherwise does nothing. True when it was shown and finished
        /// with Done.
        /// </summary>
        public static bool ShowMediaSettingWizard(IPrinterConnection printerConnection)
        {
            if (!MediaSettingStartResults.Contains(printerConnection.MediaSettingResult)) return false;
            MivaDex.Helpers.WizardControl.IWizard wizard =
                MivaDex.PrinterUtility.PrinterConnectionWizard.Factory.I.New_PrinterConnectionWizard(false, true, printerConnection, printerConnection.MediaSettingResult);
            return ShowWizard(wizard, "Media Setting");
        }

        /// <summary>
        /// Hosts a wizard in a dialog; true when it finished with Done.
        /// </summary>
        private static bool ShowWizard(MivaDex.Helpers.WizardControl.IWizard wizard, string title)
        {
            using (var dialog = new Form())
            {
                dialog.Text = title;
                dialog.ClientSize = new Size(600, 480);
                dialog.StartPosition = FormStartPosition.CenterScreen;
                wizard.View.Dock = DockStyle.Fill;
                dialog.Controls.Add(wizard.View);
                wizard.SubscribeWizardDoneEvent(() => dialog.DialogResult = DialogResult.OK);
                wizard.SubscribeWizardCanceledEvent(() => dialog.DialogResult = DialogResult.Cancel);
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Creates every public class in the DLLs of the folder that implements IPrinterUtilityFn,
        /// initializes it with the connection, leaves out those that do not support the printer,
        /// and returns the rest in DisplayOrderRank order.
        /// </summary>
        public static List<IPrinterUtilityFn> LoadFunctions(string folder, IPrinterConnection printerConnection)
        {
            var functions = new List<IPrinterUtilityFn>();
            foreach (var path in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(path).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var type in types)
                {
                    if (!type.IsClass || type.IsAbstract || !type.IsPublic) continue;
                    if (!typeof(IPrinterUtilityFn).IsAssignableFrom(type)) continue;
                    var function = (IPrinterUtilityFn)Activator.CreateInstance(type);
                    try
                    {
                        function.Initialize(printerConnection);
                    }
                    catch (FunctionNotSupportedException)
                    {
                        continue;
                    }
                    catch (NotSupportedException)
                    {
                        // 018's presenter refuses Star Page mode on a model it has no page heights for.
                        continue;
                    }
                    functions.Add(function);
                }
            }
            return functions.OrderBy(f => f.DisplayOrderRank).ToList();
        }

        private void ShowFunctionList()
        {
            this.functions = LoadFunctions(Path.GetDirectoryName(Application.ExecutablePath), this.printerConnection);
            this.listViewFunctions.Items.Clear();
            this.imageListIcons.Images.Clear();
            foreach (var function in this.functions)
            {
                this.imageListIcons.Images.Add(function.Icon ?? new Bitmap(32, 32));
                var item = new ListViewItem(new[] { function.Title, function.Description }, this.imageListIcons.Images.Count - 1);
                this.listViewFunctions.Items.Add(item);
            }
            if (this.listViewFunctions.Items.Count > 0) this.listViewFunctions.Items[0].Selected = true;
        }

        private void ShowSelectedFunction()
        {
            if (this.listViewFunctions.SelectedIndices.Count == 0) return;
            var display = this.functions[this.listViewFunctions.SelectedIndices[0]].Display;
            this.panelDisplay.Controls.Clear();
            if (display == null) return;
            display.Dock = DockStyle.Fill;
            this.panelDisplay.Controls.Add(display);
        }
    }
}
