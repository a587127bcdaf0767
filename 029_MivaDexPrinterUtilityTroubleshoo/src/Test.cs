using System;
using System.Collections.Generic;
using System.Linq;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Implementation of an Individual Test that can be printed as Part of the Troubleshooting.
    /// 
    /// Each test can a Star Command or an EscPos Command and a page type (Both the Star Command and EscPos create the same page so are sharedforwho pages that requries those types.
    /// Further,  each Test contains a Description of what the Test is doing.  
    /// Each Test also maintains it a list of supported printer models, emulation, and interface
    /// </summary>
    class Test: ITest
    {
        private string name;
        private string description;
        private byte[] starLineCommand;
        private byte[] escPosCommand;
        private byte[] pageCommand;

        private AcceptableModelEmulationInterface[] SupportedModelsEmulation;
        private List<PrinterEmulation> supportedEmmulation;
   
        public Test(string _name, string _description, AcceptableModelEmulationInterface[] _supportedModelsEmulation, byte[] _starLineCommand, byte[] _escPosCommand, byte[] _pageCommand)
        {
            name = _name;
            description = _description;

            SupportedModelsEmulation = _supportedModelsEmulation;

            starLineCommand = _starLineCommand;
            escPosCommand = _escPosCommand;
            pageCommand = _pageCommand;

            supportedEmmulation = new List<PrinterEmulation>();
            // An empty command array means the test has no version for that emulation, so that
            // emulation is not added and IsSupported rejects it. A null array here throws, so
            // callers pass an empty array instead.
            if (this.starLineCommand.Length != 0)  supportedEmmulation.Add(PrinterEmulation.StarLine);
            if (this.escPosCommand.Length != 0)    this.supportedEmmulation.Add(PrinterEmulation.EscPos);
            if (this.pageCommand.Length != 0)      this.supportedEmmulation.Add(PrinterEmulation.PageMode);
        }

        string ITest.Name { get { return name; } }

        string ITest.Description { get { return description; } }

        AcceptableModelEmulationInterface[] ITest.SupportedModels { get { return SupportedModelsEmulation; } }

        byte[] ITest.GetCommand(PrinterEmulation emualation)
        {
            // Any emulation other than StarLine or EscPos falls through to the page command, so a
            // new enum value would silently get pageCommand.
            if (emualation == PrinterEmulation.StarLine)
                return starLineCommand;
            else if (emualation == PrinterEmulation.EscPos)
                return escPosCommand;
            else
                return pageCommand;
        }
        
        bool ITest.IsSupported(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType)
        {
            // The emulation check runs first, so a test whose command for this emulation is empty
            // is rejected even when a model entry would match it.
            if (this.supportedEmmulation.Contains(emulation) == false) return false;

            // One matching entry is enough; an empty SupportedModelsEmulation array means the test
            // is never supported.
            foreach (AcceptableModelEmulationInterface ame in this.SupportedModelsEmulation)
                if (ame.DoesContain(model, emulation, interfaceType) == true)
                    return true;

            return false;
        }
    }
}
