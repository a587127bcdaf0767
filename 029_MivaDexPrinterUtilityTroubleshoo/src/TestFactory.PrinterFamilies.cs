/*
 * Builds the troubleshooting tests for the thermal, two-inch and dot impact families, one explicit
 * ITestFactory property per test. Each getter passes a resource name and description, the accepted
 * model, emulation and interface entries, and then three command sets in a fixed order:
 * StarCommands, EPOSCommandBuilder, then PageCommands. The static model arrays group the families,
 * and Supported turns any mix of them into entries that accept USB and Ethernet. The few tests
 * that need other interfaces build their entries by hand. An empty byte array stands in any slot
 * where a test has no commands for that set.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TroubleshootingFn.Properties;
using static MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel;
using static MivaDex.PrinterUtility.PrinterUtilityFn.PrinterEmulation;
using static MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// The tests of the general printer families: thermal (80 mm and 58 mm), and dot impact with
    /// 9 or 18 wires (the "ForDP" tests, whose ESC/POS commands differ). Each model stands in one
    /// test of a name, so that its tree node runs that test.
    /// </summary>
    internal partial class TestFactory
    {
        /// <summary>
        /// 80 mm thermal models, joined with TwoInch and MCP31 in most general tests. TSP654II is
        /// not in this set, so every test that accepts it names it separately.
        /// </summary>
        private static readonly PrinterModel[] Thermal = { TSP800II, FVP10, TSP700II, TSP100IV, TUP942, TUP542 };
        /// <summary>
        /// Two-inch models. MCP20 is here, but MCP30 and MCP31 are not, so tests that accept those
        /// pass them on their own.
        /// </summary>
        private static readonly PrinterModel[] TwoInch = { MCP20, POP10, SM_L200 };
        /// <summary>
        /// 9-wire dot impact models: both SP700 9-wire variants and both SP500 variants.
        /// PixelTestForDot9Wire sends the SP500 staggered-line commands to this whole set.
        /// </summary>
        private static readonly PrinterModel[] Dot9Wire = { SP700_Cutter_9w, SP700_TearBar_9w, SP500_Cutter, SP500_TearBar };
        /// <summary>
        /// 18-wire dot impact models, which are only the two SP700 variants.
        /// </summary>
        private static readonly PrinterModel[] Dot18Wire = { SP700_Cutter_18w, SP700_TearBar_18w };

        /// <summary>
        /// Each model of the given sets in its normal emulation, over USB or Ethernet.
        /// </summary>
        private static AcceptableModelEmulationInterface[] Supported(params PrinterModel[][] modelSets)
        {
            // Entries are added in argument order, set by set. A model listed in two sets gets two
            // equal entries, and DoesContain answers the same for both. For example,
            // Supported(Thermal, TwoInch, new[] { MCP31 }) yields 6 + 3 + 1 = 10 entries.
            var supported = new System.Collections.Generic.List<AcceptableModelEmulationInterface>();
            // Every entry uses Standard, so it matches its model in any emulation, and it accepts
            // only USB and Ethernet. A model on another interface, such as WirelessLAN or
            // BluetoothLE, needs a hand-built entry.
            foreach (PrinterModel[] models in modelSets)
                foreach (PrinterModel model in models)
                    supported.Add(new AcceptableModelEmulationInterface(model, Standard, USB, Ethernet));
            // With no sets, or only empty ones, the result is an empty array rather than null.
            return supported.ToArray();
        }

        #region "Tests"

        /// <summary>
        /// An explicit interface implementation, so it can only be reached through an ITestFactory
        /// reference. Every read of the property builds a new Test and calls the StarCommands
        /// builder again, so two reads never return the same object.
        /// </summary>
        ITest ITestFactory.CashDrawer1_200PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_200PULSE_NAME,
                                Resources.CASHDRAWER1_200PULSE_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Peripheral1Activated200Milliseconds(),
                                EPOSCommandBuilder.TP_Peripheral1Activated200Milliseconds,
                                PageCommands.TP_Peripheral1Activated200Milliseconds
                                );
            }
        }

        /// <summary>
        /// The dot impact counterpart of CashDrawer1_200PulseWidth. It keeps the same name,
        /// description and Star commands, but takes the DP variant from EPOSCommandBuilder and has
        /// no page-mode commands.
        /// </summary>
        ITest ITestFactory.CashDrawer1_200PulseWidthForDP
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_200PULSE_NAME,
                                Resources.CASHDRAWER1_200PULSE_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.TP_Peripheral1Activated200Milliseconds(),
                                EPOSCommandBuilder.DP_Peripheral1Activated200Milliseconds,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Same model list as the 200 ms test; only the command variants change to 400 ms.
        /// </summary>
        ITest ITestFactory.CashDrawer1_400PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_400PULSE_NAME,
                                Resources.CASHDRAWER1_400PULSE_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Peripheral1Activated400Milliseconds(),
                                EPOSCommandBuilder.TP_Peripheral1Activated400Milliseconds,
                                PageCommands.TP_Peripheral1Activated400Milliseconds
                                );
            }
        }

        /// <summary>
        /// As CashDrawer1_200PulseWidthForDP, with the 400 ms Star and DP commands.
        /// </summary>
        ITest ITestFactory.CashDrawer1_400PulseWidthForDP
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_400PULSE_NAME,
                                Resources.CASHDRAWER1_400PULSE_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.TP_Peripheral1Activated400Milliseconds(),
                                EPOSCommandBuilder.DP_Peripheral1Activated400Milliseconds,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// The 800 ms pulse for the thermal, two-inch and MCP31 models, with commands in all three
        /// sets.
        /// </summary>
        ITest ITestFactory.CashDrawer1_800PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_800PULSE_NAME,
                                Resources.CASHDRAWER1_800PULSE_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Peripheral1Activated800Milliseconds(),
                                EPOSCommandBuilder.TP_Peripheral1Activated800Milliseconds,
                                PageCommands.TP_Peripheral1Activated800Milliseconds
                                );
            }
        }

        /// <summary>
        /// Unlike the 200 ms and 400 ms dot impact tests, this one carries Star commands only: both
        /// the EPOSCommandBuilder and the page-mode arguments are empty.
        /// </summary>
        ITest ITestFactory.CashDrawer1_800PulseWidthForDP
        {
            get
            {
                return new Test(Resources.CASHDRAWER1_800PULSE_NAME,
                                Resources.CASHDRAWER1_800PULSE_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.TP_Peripheral1Activated800Milliseconds(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Drawer 2 has a single pulse width here, 200 ms, and uses its own name and description
        /// resources rather than a per-width pair.
        /// </summary>
        ITest ITestFactory.CashDrawer2_200PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER2_NAME,
                                Resources.CASHDRAWER2_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Peripheral2Activated200Milliseconds(),
                                EPOSCommandBuilder.TP_Peripheral2Activated200Milliseconds,
                                PageCommands.TP_Peripheral2Activated200Milliseconds
                                );
            }
        }

        /// <summary>
        /// Dot impact version of the drawer 2 test, with DP commands from EPOSCommandBuilder and no
        /// page-mode commands.
        /// </summary>
        ITest ITestFactory.CashDrawer2_200PulseWidthForDP
        {
            get
            {
                return new Test(Resources.CASHDRAWER2_NAME,
                                Resources.CASHDRAWER2_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.TP_Peripheral2Activated200Milliseconds(),
                                EPOSCommandBuilder.DP_Peripheral2Activated200Milliseconds,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Here the EPOSCommandBuilder argument is a method call, so each read of the property
        /// rebuilds those bytes as well.
        /// </summary>
        ITest ITestFactory.Buzzer1400mills
        {
            get
            {
                return new Test(Resources.BUZZER1400MILLS_NAME,
                                Resources.BUZZER1400MILLS_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Buzzer1(),
                                EPOSCommandBuilder.TP_Buzzer1(),
                                PageCommands.TP_Buzzer1
                                );
            }
        }

        /// <summary>
        /// One of the two dot impact tests that have page-mode commands; BarCodeForDP is the other.
        /// It also takes the DP Star commands rather than the thermal ones.
        /// </summary>
        ITest ITestFactory.Buzzer1400millsForDP
        {
            get
            {
                return new Test(Resources.BUZZER1400MILLS_NAME,
                                Resources.BUZZER1400MILLS_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.DP_Buzzer1(),
                                EPOSCommandBuilder.DP_Buzzer1(),
                                PageCommands.DP_Buzzer1
                                );
            }
        }

        /// <summary>
        /// Built by hand because Supported offers only USB and Ethernet. The single entry accepts
        /// TSP143IV_MICRO over USBPrinterClass or WirelessLAN, and the test has StarPRNT commands
        /// only.
        /// </summary>
        ITest ITestFactory.Buzzer1400millsForStarPRNT
        {
            get
            {
                return new Test(Resources.BUZZER1400MILLS_NAME,
                                Resources.BUZZER1400MILLS_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.StarPRNT_Buzzer1(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// The second buzzer, with the same model list as Buzzer1400mills and commands in all three
        /// sets.
        /// </summary>
        ITest ITestFactory.Buzzer2400mills
        {
            get
            {
                return new Test(Resources.BUZZER2400MILLS_NAME,
                                Resources.BUZZER2400MILLS_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31 }),
                                StarCommands.TP_Buzzer2(),
                                EPOSCommandBuilder.TP_Buzzer2(),
                                PageCommands.TP_Buzzer2
                                );
            }
        }

        /// <summary>
        /// Unlike Buzzer1400millsForDP, this test sends no page-mode commands.
        /// </summary>
        ITest ITestFactory.Buzzer2400millsForDP
        {
            get
            {
                return new Test(Resources.BUZZER2400MILLS_NAME,
                                Resources.BUZZER2400MILLS_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.DP_Buzzer2(),
                                EPOSCommandBuilder.DP_Buzzer2(),
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Same hand-built entry as Buzzer1400millsForStarPRNT, carrying the second buzzer's
        /// StarPRNT commands.
        /// </summary>
        ITest ITestFactory.Buzzer2400millsForStarPRNT
        {
            get
            {
                return new Test(Resources.BUZZER2400MILLS_NAME,
                                Resources.BUZZER2400MILLS_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.StarPRNT_Buzzer2(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Accepts MCP20, MCP30 and MCP31, and has Star commands only.
        /// </summary>
        ITest ITestFactory.MCSound
        {
            get
            {
                return new Test(Resources.MCSOUND_NAME,
                                Resources.MCSOUND_DESCRIPTION,
                                Supported(new[] { MCP20, MCP30, MCP31 }),
                                StarCommands.MCSound(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        ITest ITestFactory.SnoutGreen
        {
            get
            {
                // Any {0} in the shared description becomes the LED's name. Because this uses
                // Replace rather than string.Format, other braces in the text are left as they
                // are, and a text without {0} raises no error.
                return new Test(Resources.SNOUT_LED_GREEN_NAME,
                                Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Resources.SNOUT_LED_GREEN_NAME),
                                Supported(new[] { TUP992, TUP592 }),
                                StarCommands.TP_SnoutGreen(),
                                EPOSCommandBuilder.TP_SnoutGreen,
                                PageCommands.TP_SnoutGreen
                                );
            }
        }

        /// <summary>
        /// Same as SnoutGreen but with the red name and commands; both tests accept only TUP992 and
        /// TUP592.
        /// </summary>
        ITest ITestFactory.SnoutRed
        {
            get
            {
                return new Test(Resources.SNOUT_LED_RED_NAME,
                                Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Resources.SNOUT_LED_RED_NAME),
                                Supported(new[] { TUP992, TUP592 }),
                                StarCommands.TP_SnoutRed(),
                                EPOSCommandBuilder.TP_SnoutRed,
                                PageCommands.TP_SnoutRed
                                );
            }
        }

        /// <summary>
        /// Offered to the Thermal set alone; neither the TwoInch models nor TSP654II are included.
        /// </summary>
        ITest ITestFactory.FullCut
        {
            get
            {
                return new Test(Resources.FULLCUT_NAME,
                                Resources.FULLCUT_DESCRIPTION,
                                Supported(Thermal),
                                StarCommands.TP_FullCut(),
                                EPOSCommandBuilder.TP_FullCutWithFeed,
                                PageCommands.TP_FullCut
                                );
            }
        }

        /// <summary>
        /// Only the SP700 models with a cutter; the tear-bar models are left out. The Star commands
        /// are the thermal ones, and only the EPOSCommandBuilder commands switch to DP.
        /// </summary>
        ITest ITestFactory.FullCutForDP
        {
            get
            {
                return new Test(Resources.FULLCUT_NAME,
                                Resources.FULLCUT_DESCRIPTION,
                                Supported(new[] { SP700_Cutter_9w, SP700_Cutter_18w }),
                                StarCommands.TP_FullCut(),
                                EPOSCommandBuilder.DP_FullCutWithFeed,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Partial cut adds TSP654II to the Thermal set, which FullCut does not do.
        /// </summary>
        ITest ITestFactory.PartialCut
        {
            get
            {
                return new Test(Resources.PARTIALCUT_NAME,
                                Resources.PARTIALCUT_DESCRIPTION,
                                Supported(Thermal, new[] { TSP654II }),
                                StarCommands.TP_PartialCut(),
                                EPOSCommandBuilder.TP_PartialCutWithFeed,
                                PageCommands.TP_PartialCut
                                );
            }
        }

        /// <summary>
        /// Same cutter-only SP700 list as FullCutForDP.
        /// </summary>
        ITest ITestFactory.PartialCutForDP
        {
            get
            {
                return new Test(Resources.PARTIALCUT_NAME,
                                Resources.PARTIALCUT_DESCRIPTION,
                                Supported(new[] { SP700_Cutter_9w, SP700_Cutter_18w }),
                                StarCommands.TP_PartialCut(),
                                EPOSCommandBuilder.DP_PartialCutWithFeed,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// For MCP20, MCP30 and MCP31, which get this single cut test rather than the full and
        /// partial pair.
        /// </summary>
        ITest ITestFactory.Cut
        {
            get
            {
                return new Test(Resources.CUT_NAME,
                                Resources.CUT_DESCRIPTION,
                                Supported(new[] { MCP20, MCP30, MCP31 }),
                                StarCommands.TP_Cut(),
                                EPOSCommandBuilder.TP_CutWithFeed,
                                PageCommands.TP_Cut
                                );
            }
        }

        /// <summary>
        /// Accepts SP500_Cutter only. It reuses the thermal Star cut commands together with the DP
        /// commands from EPOSCommandBuilder.
        /// </summary>
        ITest ITestFactory.CutForDP
        {
            get
            {
                return new Test(Resources.CUT_NAME,
                                Resources.CUT_DESCRIPTION,
                                Supported(new[] { SP500_Cutter }),
                                StarCommands.TP_Cut(),
                                EPOSCommandBuilder.DP_CutWithFeed,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Accepts TSP700II and TSP654II only.
        /// </summary>
        ITest ITestFactory.ColorPrinting
        {
            get
            {
                return new Test(Resources.COLORPRINTING_NAME,
                                Resources.COLORPRINTING_DESCRIPTION,
                                Supported(new[] { TSP700II, TSP654II }),
                                StarCommands.TP_ColorPrinting(),
                                EPOSCommandBuilder.TP_TwoColorBox,
                                PageCommands.TP_ColorPrinting
                                );
            }
        }

        /// <summary>
        /// Covers all four SP700 variants, both 18-wire and 9-wire, but neither SP500 model, and
        /// uses the dot impact description.
        /// </summary>
        ITest ITestFactory.ColorPrintingForSP700
        {
            get
            {
                return new Test(Resources.COLORPRINTING_NAME,
                                Resources.COLORPRINTING_DESCRIPTION_DP,
                                Supported(Dot18Wire, new[] { SP700_Cutter_9w, SP700_TearBar_9w }),
                                StarCommands.DP_ColorPrinting(),
                                EPOSCommandBuilder.SP700_TwoColorBox,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Density for the Thermal set plus TSP654II. MCP30, MCP31 and LC_POP get separate density
        /// tests below.
        /// </summary>
        ITest ITestFactory.Density
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                Supported(Thermal, new[] { TSP654II }),
                                StarCommands.TP_Density(),
                                EPOSCommandBuilder.TP_Density,
                                PageCommands.TP_Density
                                );
            }
        }

        /// <summary>
        /// A hand-built entry for LC_POP over Ethernet or BluetoothLE, the only interfaces it
        /// accepts. The test has Star commands only.
        /// </summary>
        ITest ITestFactory.Density_POP10
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(LC_POP, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_Density_POP10(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// For MCP30 and MCP31 with Star commands only. Density_NotSupprtCancelColorPrintMode
        /// covers the same models under the same name with EPOSCommandBuilder commands only, so
        /// between the two tests each of those two sets is filled once.
        /// </summary>
        ITest ITestFactory.Density_MCP30
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                Supported(new[] { MCP30, MCP31 }),
                                StarCommands.TP_Density_MCP30(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// The counterpart of Density_MCP30: the Star and page-mode arguments are empty, and only
        /// EPOSCommandBuilder commands are given.
        /// </summary>
        ITest ITestFactory.Density_NotSupprtCancelColorPrintMode
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                Supported(new[] { MCP30, MCP31 }),
                                new byte[0],
                                EPOSCommandBuilder.TP_Density_NotSupprtCancelColorPrintMode,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Thermal plus MCP31 and TSP654II. The TwoInch models get BarCode2inch instead.
        /// </summary>
        ITest ITestFactory.BarCode
        {
            get
            {
                return new Test(Resources.BARCODE_NAME,
                                Resources.BARCODE_DESCRIPTION,
                                Supported(Thermal, new[] { MCP31, TSP654II }),
                                StarCommands.TP_BarCodes(),
                                EPOSCommandBuilder.TP_BarCodes,
                                PageCommands.TP_BarCodes
                                );
            }
        }

        /// <summary>
        /// Accepts the two-inch set only, with Star commands only.
        /// </summary>
        ITest ITestFactory.BarCode2inch
        {
            get
            {
                return new Test(Resources.BARCODE_NAME,
                                Resources.BARCODE_DESCRIPTION,
                                Supported(TwoInch),
                                StarCommands.TP_BarCodes2inch(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Covers both dot impact sets, with commands in all three sets.
        /// </summary>
        ITest ITestFactory.BarCodeForDP
        {
            get
            {
                return new Test(Resources.BARCODE_NAME,
                                Resources.BARCODE_DESCRIPTION,
                                Supported(Dot9Wire, Dot18Wire),
                                StarCommands.DP_BarCodes(),
                                EPOSCommandBuilder.DP_BarCodes,
                                PageCommands.DP_BarCodes
                                );
            }
        }

        /// <summary>
        /// Thermal plus MCP31, with commands in all three sets.
        /// </summary>
        ITest ITestFactory.PixelTest
        {
            get
            {
                return new Test(Resources.PIXELPRINT_NAME,
                                Resources.PIXELPRINT_DESCRIPTION,
                                Supported(Thermal, new[] { MCP31 }),
                                StarCommands.TP_StaggeredLines(),
                                EPOSCommandBuilder.TP_StaggeredLines,
                                PageCommands.TP_StaggeredLines
                                );
            }
        }

        /// <summary>
        /// Accepts TUP592 only and has only page-mode commands; the Star and EPOSCommandBuilder
        /// arguments are empty.
        /// </summary>
        ITest ITestFactory.PixelTestForStarPageModeWidth80mm
        {
            get
            {
                return new Test(Resources.PIXELPRINT_NAME,
                                Resources.PIXELPRINT_DESCRIPTION,
                                Supported(new[] { TUP592 }),
                                new byte[0],
                                new byte[0],
                                PageCommands.TUP500StarPageMode_StaggeredLines
                                );
            }
        }

        /// <summary>
        /// Sends the SP500 staggered-line commands to every 9-wire model, the SP700 9-wire variants
        /// included, and uses the dot printer description.
        /// </summary>
        ITest ITestFactory.PixelTestForDot9Wire
        {
            get
            {
                return new Test(Resources.PIXELPRINT_NAME,
                                Resources.PIXELPRINT_DESCRIPTION_DOTPRINTER,
                                Supported(Dot9Wire),
                                StarCommands.SP500_StaggeredLines(),
                                EPOSCommandBuilder.SP500_StaggeredLines,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// For the 18-wire SP700 models, with the SP700 staggered-line commands.
        /// </summary>
        ITest ITestFactory.PixelTestForSP700_18Wire
        {
            get
            {
                return new Test(Resources.PIXELPRINT_NAME,
                                Resources.PIXELPRINT_DESCRIPTION_DOTPRINTER,
                                Supported(Dot18Wire),
                                StarCommands.SP700_StaggeredLines(),
                                EPOSCommandBuilder.SP700_StaggeredLines,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Accepts the Thermal set only.
        /// </summary>
        ITest ITestFactory.PrintSpeed
        {
            get
            {
                return new Test(Resources.PRINTSPEED_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                Supported(Thermal),
                                StarCommands.TP_PrintSpeed(),
                                EPOSCommandBuilder.TP_PrintSpeed,
                                PageCommands.TP_PrintSpeed
                                );
            }
        }

        /// <summary>
        /// MCP30 and MCP31 with EPOSCommandBuilder commands only, like the density test with the
        /// same suffix.
        /// </summary>
        ITest ITestFactory.PrintSpeed_NotSupprtCancelColorPrintMode
        {
            get
            {
                return new Test(Resources.PRINTSPEED_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                Supported(new[] { MCP30, MCP31 }),
                                new byte[0],
                                EPOSCommandBuilder.TP_PrintSpeed_NotSupprtCancelColorPrintMode,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Thermal plus MCP31 and TSP654II. The two-inch models get FullCharacterSet2inch instead.
        /// </summary>
        ITest ITestFactory.FullCharacterSet
        {
            get
            {
                return new Test(Resources.FULLCHARACTERSET_NAME,
                                Resources.FULLCHARACTERSET_DESCRIPTION,
                                Supported(Thermal, new[] { MCP31, TSP654II }),
                                StarCommands.TP_FullCharacterSet(),
                                EPOSCommandBuilder.TP_FullCharacterSet,
                                PageCommands.TP_FullCharacterSet
                                );
            }
        }

        /// <summary>
        /// Uses the second full character set description and has Star commands only.
        /// </summary>
        ITest ITestFactory.FullCharacterSet2inch
        {
            get
            {
                return new Test(Resources.FULLCHARACTERSET_NAME,
                                Resources.FULLCHARACTERSET_DESCRIPTION_1,
                                Supported(TwoInch),
                                StarCommands.TP_FullCharacterSet2inch(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Thermal plus MCP31, with no page-mode commands.
        /// </summary>
        ITest ITestFactory.CharacterPitch
        {
            get
            {
                return new Test(Resources.CHARACTERPITCH_NAME,
                                Resources.CHARACTERPITCH_DESCRIPTION,
                                Supported(Thermal, new[] { MCP31 }),
                                StarCommands.TP_CharacterPitch(),
                                EPOSCommandBuilder.TP_CharacterPitch,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Thermal, two-inch, MCP31 and TSP654II, with no page-mode commands.
        /// </summary>
        ITest ITestFactory.LineSpacing
        {
            get
            {
                return new Test(Resources.LINESPACING_NAME,
                                Resources.LINESPACING_DESCRIPTION,
                                Supported(Thermal, TwoInch, new[] { MCP31, TSP654II }),
                                StarCommands.TP_LineSpacing(),
                                EPOSCommandBuilder.TP_LineSpacing,
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// The widest list: all four family sets plus MCP31 and TSP654II, giving 6 + 3 + 4 + 2 + 2
        /// = 17 entries. PageCommands.C_SelfPrinting is called as a method here, so its bytes are
        /// rebuilt on each read.
        /// </summary>
        ITest ITestFactory.SelfPrinting
        {
            get
            {
                return new Test(Resources.SELFPRINTING_NAME,
                                Resources.SELFPRINTING_DESCRIPTION,
                                Supported(Thermal, TwoInch, Dot9Wire, Dot18Wire, new[] { MCP31, TSP654II }),
                                StarCommands.C_SelfPrinting(),
                                EPOSCommandBuilder.C_SelfPrinting,
                                PageCommands.C_SelfPrinting()
                                );
            }
        }
        #endregion "Tests"
    }
}
