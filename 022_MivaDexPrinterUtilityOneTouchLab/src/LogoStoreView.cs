/*
 * Hosts a logo store screen that comes from a separately loaded library. When the form is shown,
 * it scans the executable's folder for DLLs, creates and initializes each public class
 * implementing IPrinterUtilityFn with the printer connection, and docks the LogoStoreFn2 type's
 * Display control into panel1. Closing through its button always reports OK to the caller.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.OneTouchLabelFn
{
    public partial class LogoStoreView : Form
    {
        private Control control = null;

        private IPrinterConnection printerConnection = null;
        public LogoStoreView(IPrinterConnection printerConnection)
        {
            InitializeComponent();
            this.printerConnection = printerConnection;
        }
        private void LoadLogoStoreLib()
        {
            var folder = Directory.GetParent(Application.ExecutablePath).FullName;
            try
            {
                // Every matching type in every DLL is created and initialized, not only the wanted
                // one. Load or type errors in one file are swallowed and the scan moves on.
                var dllFilesPaths = Directory.GetFiles(folder, "*.dll");
                foreach (var path in dllFilesPaths)
                {
                    try
                    {
                        var assembly = Assembly.LoadFrom(path);
                        foreach (var type in assembly.GetTypes())
                        {
                            if (!type.IsClass || type.IsNotPublic) continue;
                            var interfaces = new List<Type>(type.GetInterfaces());
                            if (!interfaces.Contains(typeof(IPrinterUtilityFn))) continue;
                            var logostore = (IPrinterUtilityFn)Activator.CreateInstance(type);

                            logostore.Initialize(this.printerConnection);
                            // The type is picked by its ToString text; if several instances match,
                            // the last one found supplies the control.
                            if (logostore.ToString().Contains("MivaDex.PrinterUtility.LogoStoreFn2.LogoStoreFn2"))
                            {
                                this.control = logostore.Display;
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            catch
            {
            }
        }
        private void LogoStoreView_Shown(object sender, EventArgs e)
        {
            this.SuspendLayout();
            LoadLogoStoreLib();
            this.control.Dock = DockStyle.Fill;
            // Any earlier content is removed so only the store screen fills panel1.
            this.panel1.Controls.Clear();
            this.panel1.Controls.Add(this.control);
            this.ResumeLayout();
        }

        private void button_Close(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
