using System.Collections.Generic;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// A Class for Tests.   It is a container to Tests.  Each tClass maintains a list of Tests and a list of Emulation that the Test Class suports
    /// 
    /// 
    /// Class implements one of the members of the overall class in order to implement the Test.
    /// </summary>
    class TestClass : ITestClass
    {
        private string name;
        private string description;
        private List<ITest> tests;

        /// <summary>
        /// The Constructor for the TestClass.  
        /// </summary>
        /// <param name="_name">The Name of the TestClass</param>
        /// <param name="_description">The Description of the TestClass</param>
        /// <param name="_tests">An array of the ITests that are in this TestClass</param>
        public TestClass(string _name, string _description, ITest[] _tests)
        {
            this.name = _name;
            this.description = _description;
            // Copies the array into a new list, so later changes to the caller's array do not
            // change this class.
            this.tests = new List<ITest>(_tests);
        }

        bool ITestClass.IsSupported(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType)
        {
            // A class counts as supported when at least one of its tests is, so a class with no
            // tests, or with no matching tests, is hidden.
            foreach (ITest test in tests)
                if (test.IsSupported(model, emulation, interfaceType) == true)
                    return true;

            return false;
        }

        string ITestClass.Name { get { return name; } }

        string ITestClass.Description { get { return description; } }

        /// <summary>
        /// Returns a new array on each call, so callers cannot add or remove tests through it.
        /// </summary>
        ITest[] ITestClass.Tests { get { return tests.ToArray(); } }
    }

}
