using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    internal class Factory : IFactory
    {
        private Factory()
        {
        }

        #region IFactory Members

        IPrimaryView IFactory.New_PrimaryView()
        {
            return new PrimaryView();
        }

        /// <summary>
        /// Void return: the presenter is neither stored nor returned here, so any link between it
        /// and the view must be made by the presenter's own constructor.
        /// </summary>
        void IFactory.New_PrimaryPresenter(IPrimaryView view, IPrinterConnection applicationSettings)
        {
            new PrimaryPresenter(view, applicationSettings);
        }

        ITestPrintCollection IFactory.New_TestCollection(PrinterModel model, PrinterEmulation emulation, InterfaceType interfaceType)
        {
            // The seven classes are gathered in this order whatever the model, emulation or
            // interface. This method does no filtering and passes those three values unchanged to
            // the collection together with the full list.
            ITestClass[] testClasses = { TestClassFactory.I.Peripherals, TestClassFactory.I.Cutter, TestClassFactory.I.PrintHead, TestClassFactory.I.Feed, TestClassFactory.I.PrinterSettings, TestClassFactory.I.Presenter, TestClassFactory.I.LED };

            return new TestPrintClassCollection(model, emulation, interfaceType, testClasses);
        }

        #endregion

        /// <summary>
        /// The single shared instance, typed as IFactory so the explicit interface members above
        /// can be reached.
        /// </summary>
        public static IFactory I = new Factory();
    }



    internal class TestClassFactory : ITestClassFactory
    {
        /// <summary>
        /// The private constructor means callers use the shared instance in I.
        /// </summary>
        private TestClassFactory() { }
        #region ITestClass プロパティ メンバ

        ITestClass ITestClassFactory.Peripherals
        {
            get
            {
                // Twenty-three tests. Variants for different command sets and models sit side by
                // side, for example the plain, ForDP and ForStarPRNT buzzer tests, and nothing
                // here picks between them.
                ITest[] tests =
                    { TestFactory.I.CashDrawer1_200PulseWidth
                    , TestFactory.I.CashDrawer1_200PulseWidthForDP
                    , TestFactory.I.CashDrawer1_400PulseWidth
                    , TestFactory.I.CashDrawer1_400PulseWidthForDP
                    , TestFactory.I.CashDrawer1_800PulseWidth
                    , TestFactory.I.CashDrawer1_800PulseWidthForDP
                    , TestFactory.I.CashDrawer2_200PulseWidth
                    , TestFactory.I.CashDrawer2_200PulseWidthForDP
                    , TestFactory.I.CashDrawer2_400PulseWidth
                    , TestFactory.I.CashDrawer2_800PulseWidth
                    , TestFactory.I.CashDrawer3_200PulseWidth
                    , TestFactory.I.CashDrawer4_200PulseWidth
                    , TestFactory.I.Buzzer1400mills
                    , TestFactory.I.Buzzer1400millsForDP
                    , TestFactory.I.Buzzer1400millsForStarPRNT
                    , TestFactory.I.Buzzer2400mills
                    , TestFactory.I.Buzzer2400millsForDP
                    , TestFactory.I.Buzzer2400millsForStarPRNT
                    , TestFactory.I.Buzzer3400millsForStarPRNT
                    , TestFactory.I.Buzzer4400millsForStarPRNT
                    , TestFactory.I.SnoutGreen
                    , TestFactory.I.SnoutRed
                    , TestFactory.I.MCSound
                    };
                // The name and description come from localized resources, so the displayed text
                // depends on the current UI culture.
                return new TestClass(Properties.Resources.PERIPHERALCLASS_NAME, Properties.Resources.PERIPHERALCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.Cutter
        {
            get
            {
                // Seven cutter tests, with full, partial and plain cut each paired with a ForDP
                // variant and one presenter-specific full cut.
                ITest[] tests =
                    { TestFactory.I.FullCut
                    , TestFactory.I.FullCut_SK1_Presenter
                    , TestFactory.I.FullCutForDP
                    , TestFactory.I.PartialCut
                    , TestFactory.I.PartialCutForDP
                    , TestFactory.I.Cut
                    , TestFactory.I.CutForDP
                    };
                return new TestClass(Properties.Resources.CUTTERCLASS_NAME, Properties.Resources.CUTTERCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.PrintHead
        {
            get
            {
                // Seventeen tests: two color printing, seven density, three barcode and five pixel
                // tests, the model-specific variants again listed together.
                ITest[] tests =
                    { TestFactory.I.ColorPrinting
                    , TestFactory.I.ColorPrintingForSP700
                    , TestFactory.I.Density
                    , TestFactory.I.Density_POP10
                    , TestFactory.I.Density_MCP30
                    , TestFactory.I.Density_Mobile
                    , TestFactory.I.Density_Mobile_L200
                    , TestFactory.I.Density_BSC20
                    , TestFactory.I.Density_NotSupprtCancelColorPrintMode
                    , TestFactory.I.BarCode
                    , TestFactory.I.BarCode2inch
                    , TestFactory.I.BarCodeForDP
                    , TestFactory.I.PixelTest
                    , TestFactory.I.PixelTest_SK1_Presenter
                    , TestFactory.I.PixelTestForStarPageModeWidth80mm
                    , TestFactory.I.PixelTestForDot9Wire
                    , TestFactory.I.PixelTestForSP700_18Wire
                    };
                return new TestClass(Properties.Resources.PRINTHEADCLASS_NAME, Properties.Resources.PRINTHEADCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.Feed
        {
            get
            {
                // Six print-speed tests, one general and five model-specific variants.
                ITest[] tests =
                    { TestFactory.I.PrintSpeed
                    , TestFactory.I.PrintSpeed_POP10
                    , TestFactory.I.PrintSpeed_Mobile
                    , TestFactory.I.PrintSpeed_NotSupprtCancelColorPrintMode
                    , TestFactory.I.PrintSpeed_SK1
                    , TestFactory.I.PrintSpeed_BSC20
                    };
                return new TestClass(Properties.Resources.FEEDCLASS_NAME, Properties.Resources.FEEDCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.PrinterSettings
        {
            get
            {
                // Six settings tests covering character set, pitch, line spacing and self
                // printing.
                ITest[] tests =
                    { TestFactory.I.FullCharacterSet
                    , TestFactory.I.FullCharacterSet2inch
                    , TestFactory.I.CharacterPitch
                    , TestFactory.I.CharacterPitch_SK1_Presenter
                    , TestFactory.I.LineSpacing
                    , TestFactory.I.SelfPrinting
                    };
                return new TestClass(Properties.Resources.PRINTERSETTINGSCLASS_NAME, Properties.Resources.PRINTERSETTINGSCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.Presenter
        {
            get
            {
                // Four tests covering each combination of loop or no loop with hold-then-retract
                // or hold-then-eject.
                ITest[] tests =
                    { TestFactory.I.PresenterLoopHoldRetract
                    , TestFactory.I.PresenterLoopHoldEject
                    , TestFactory.I.PresenterNoLoopHoldRetract
                    , TestFactory.I.PresenterNoLoopHoldEject
                    };
                return new TestClass(Properties.Resources.PRESENTERCLASS_NAME, Properties.Resources.PRESENTERCLASS_DESCRIPTION, tests);
            }
        }

        ITestClass ITestClassFactory.LED
        {
            get
            {
                // Two tests, one for the green LED and one for the red.
                ITest[] tests = { TestFactory.I.LedGreen
                    , TestFactory.I.LedRed
                    };
                return new TestClass(Properties.Resources.LEDCLASS_NAME, Properties.Resources.LEDCLASS_DESCRIPTION, tests);
            }
        }

        #endregion

        /// <summary>
        /// The shared instance Factory uses. It is typed as the interface so the explicit property
        /// implementations can be reached through it.
        /// </summary>
        public static ITestClassFactory I = new TestClassFactory();
    }
}
