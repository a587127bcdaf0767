using System.Collections.Generic;
using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Implementation of a the TestPrintCollection.
    /// 
    /// The TestPrintCollection is set up for a Model and a Interface.   Within that that Model and Interface it will return Classes that are valid and Tests within those classes that are valid.
    /// 
    /// </summary>
    class TestPrintClassCollection : ITestPrintCollection
    {
        private ITestClass[] classes;
  
        private PrinterModel model;
        private PrinterEmulation emulation;
        private InterfaceType interfaceType;

        public TestPrintClassCollection(PrinterModel _model, PrinterEmulation _emulation, InterfaceType _interfaceType, ITestClass[] _classes)
        {
            // The model, emulation and interface are fixed here, so every lookup below filters
            // against this one printer setup.
            classes = _classes;

            model = _model;
            emulation = _emulation;
            interfaceType = _interfaceType;
        }

        string[] ITestPrintCollection.AvailableClasses 
        { 
            get 
            {
                List<string> _tests = new List<string>();

                foreach (ITestClass eachClass in classes)
                    if (eachClass.IsSupported(model, emulation, interfaceType) == true)
                        _tests.Add(eachClass.Name);

                return _tests.ToArray();
            } 
        }
        
        string[] ITestPrintCollection.AvailableTestInClass(string className)
        {
            List<string> _tests = new List<string>();

            // Names are not required to be unique. With duplicate class names, the tests of every
            // matching supported class are listed, while Helper_GetClass returns only the first.
            foreach (ITestClass eachClass in classes)
                if ((eachClass.Name == className) && (eachClass.IsSupported(model, emulation, interfaceType) == true))
                    foreach (ITest test in eachClass.Tests)
                        if (test.IsSupported(model, emulation, interfaceType) == true)
                            _tests.Add(test.Name);
            
            return _tests.ToArray();

        }

        /// <summary>
        /// Returns the <see cref="string"/> for the Class Description.
        /// <para>Returns an empty string if the class is not supported for the parameters given or if the Class does not exist.</para>
        /// </summary>
        /// <param name="className">A <see cref="string"/> representation of the Class whose description is being requested.</param>
        /// <returns>A <see cref="string"/> that represents the Class Description</returns>
        string ITestPrintCollection.GetClassDescription(string className)
        {
            ITestClass tclass = Helper_GetClass(className);
            return (tclass == null) ? string.Empty : tclass.Description;
        }

        /// <summary>
        /// Returns the<see cref="string"/> for the Test in a Class.  
        /// <para> Returns an empty string if the test is not supported for the parameters given or if the Test or Class does not exist</para>
        /// </summary>
        string ITestPrintCollection.GetTestDescription(string className, string testName)
        {
            ITest test = Helper_GetTest(className, testName);
            return (test == null) ? string.Empty : test.Description;
        }

        byte[] ITestPrintCollection.GetTestCommand(string className, string testName)
        {
            // Helper_GetTest returns null for an unknown or unsupported class or test, so this
            // call throws a NullReferenceException in that case, unlike the description getters,
            // which return an empty string.
            return Helper_GetTest(className, testName).GetCommand(this.emulation);
        }

        private ITestClass Helper_GetClass(string className)
        {
            // The name comparison is ordinal and case-sensitive, and an unsupported class is
            // treated the same as a missing one.
            foreach (ITestClass eachClass in classes)
                if ((eachClass.Name == className) && (eachClass.IsSupported(model, emulation, interfaceType) == true))
                    return eachClass;

            return null;
        }

        private ITest Helper_GetTest(string className, string testName)
        {
            ITestClass tclass = Helper_GetClass(className);
            if (tclass == null) return null;
            foreach (ITest eachTest in tclass.Tests)
                if ((eachTest.Name == testName) && (eachTest.IsSupported(model, emulation, interfaceType) == true))
                    return eachTest;

            return null;
        }
    }
}
