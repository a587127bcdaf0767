/*
 * Builds the catalogue of printer troubleshooting tests. Each test is a Test object that bundles a
 * resource-backed name and description, the model, emulation and interface combinations it applies
 * to, and the command bytes to send. Callers reach every test through the ITestFactory instance
 * held in I, because each test is an explicit interface property and cannot be seen on a
 * TestFactory-typed reference. Each getter builds a fresh Test on every read and calls the
 * matching StarCommands method again, so no state is shared between reads and the properties can
 * be read in any order. Most tests supply only the StarCommands bytes and pass empty arrays for
 * the other two command sets.
 */
using MivaDex.PrinterUtility.TroubleshootingFn.Properties;
using static MivaDex.PrinterUtility.PrinterUtilityFn.PrinterModel;
using static MivaDex.PrinterUtility.PrinterUtilityFn.PrinterEmulation;
using static MivaDex.PrinterUtility.PrinterUtilityFn.InterfaceType;

namespace MivaDex.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory // singleton
    {
        private TestFactory() {}

        /// <summary>
        /// C# static field initialization creates the instance before the field is first read. The
        /// field is typed as ITestFactory so that the explicitly implemented test properties below
        /// can be called through it.
        /// </summary>
        public static ITestFactory I = new TestFactory();
    

        #region "Tests"

        /// <summary>
        /// Green LED test for the two TSP654II-family models listed, both in Standard emulation
        /// over USB or Ethernet. Unlike most tests here, it fills all three command sets: the
        /// StarCommands method result, plus the EPOSCommandBuilder and PageCommands members of the
        /// same name, which are read without a call.
        /// </summary>
        ITest ITestFactory.LedGreen
        {
            get
            {
                // The description is the shared LED template with each "{0}" replaced by the LED
                // name through string.Replace, not string.Format, so other braces in the template
                // are left as they are. For example, a template "Check the {0} LED" with the name
                // "Green" gives "Check the Green LED".
                return new Test(Resources.SK1_LED_GREEN_NAME,
                                Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Resources.SK1_LED_GREEN_NAME),
                                new AcceptableModelEmulationInterface[]
                                { 
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_SnoutGreen(),
                                EPOSCommandBuilder.TP_SnoutGreen,
                                PageCommands.TP_SnoutGreen
                                );
            }
        }

        /// <summary>
        /// Mirror of LedGreen for the red LED, with the same template, the same two model entries
        /// and the same three command sources. Only the Red resource name and the TP_SnoutRed
        /// members differ, so keeping the two LED tests in step means editing both.
        /// </summary>
        ITest ITestFactory.LedRed
        {
            get
            {
                return new Test(Resources.SK1_LED_RED_NAME,
                                Resources.SNOUT_LED_DESCRIPTION.Replace("{0}", Resources.SK1_LED_RED_NAME),
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_SnoutRed(),
                                EPOSCommandBuilder.TP_SnoutRed,
                                PageCommands.TP_SnoutRed
                                );
            }
        }

        /// <summary>
        /// First of four presenter tests for the same two models. The four differ only in their
        /// resource texts and in which StarCommands presenter method supplies the bytes, named by
        /// loop or no-loop and by retract or eject. The two trailing empty arrays leave nothing in
        /// the slots that the LED tests fill from EPOSCommandBuilder and PageCommands.
        /// </summary>
        ITest ITestFactory.PresenterLoopHoldRetract
        {
            get
            {
                return new Test(Resources.SK1_PRESENTER_LOOP_HOLD_RETRACT_NAME,
                                Resources.SK1_PRESENTER_LOOP_HOLD_RETRACT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                    {
                                        new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                        new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                    },
                                StarCommands.TP_PresenterLoopHoldRetract(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Same model list as PresenterLoopHoldRetract; only the eject variant of the StarCommands
        /// presenter method and its resource texts change.
        /// </summary>
        ITest ITestFactory.PresenterLoopHoldEject
        {
            get
            {
                return new Test(Resources.SK1_PRESENTER_LOOP_HOLD_EJECT_NAME,
                                Resources.SK1_PRESENTER_LOOP_HOLD_EJECT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_PresenterLoopHoldEject(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// No-loop counterpart of PresenterLoopHoldRetract, built from
        /// TP_PresenterNoLoopHoldRetract with empty arrays for the other two command sets.
        /// </summary>
        ITest ITestFactory.PresenterNoLoopHoldRetract
        {
            get
            {
                return new Test(Resources.SK1_PRESENTER_NOLOOP_HOLD_RETRACT_NAME,
                                Resources.SK1_PRESENTER_NOLOOP_HOLD_RETRACT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_PresenterNoLoopHoldRetract(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// No-loop eject variant. All four presenter tests use the same two TSP654II entries in
        /// separate array literals, so adding a model means editing each of them.
        /// </summary>
        ITest ITestFactory.PresenterNoLoopHoldEject
        {
            get
            {
                return new Test(Resources.SK1_PRESENTER_NOLOOP_HOLD_EJECT_NAME,
                                Resources.SK1_PRESENTER_NOLOOP_HOLD_EJECT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_PresenterNoLoopHoldEject(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Cash drawer test for peripheral 2 at the 400 ms pulse width named by its StarCommands
        /// method. It is offered only for LC_POP in Standard emulation over Ethernet or
        /// BluetoothLE.
        /// </summary>
        ITest ITestFactory.CashDrawer2_400PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER2_400PULSE_NAME,
                                Resources.CASHDRAWER2_400PULSE_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(LC_POP, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_Peripheral2Activated400Milliseconds(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Same single LC_POP entry as the 400 ms test; only the resource texts and the 800 ms
        /// StarCommands method differ.
        /// </summary>
        ITest ITestFactory.CashDrawer2_800PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER2_800PULSE_NAME,
                                Resources.CASHDRAWER2_800PULSE_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(LC_POP, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_Peripheral2Activated800Milliseconds(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Drawer test for peripheral 3 with a 200 ms pulse, offered only for TSP143IV_MICRO in
        /// Standard emulation over USBPrinterClass or WirelessLAN.
        /// </summary>
        ITest ITestFactory.CashDrawer3_200PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER3_200PULSE_NAME,
                                Resources.CASHDRAWER3_200PULSE_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.TP_Peripheral3Activated200Milliseconds(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Peripheral 4 counterpart of CashDrawer3_200PulseWidth, with the same single
        /// TSP143IV_MICRO entry and the TP_Peripheral4 StarCommands method.
        /// </summary>
        ITest ITestFactory.CashDrawer4_200PulseWidth
        {
            get
            {
                return new Test(Resources.CASHDRAWER4_200PULSE_NAME,
                                Resources.CASHDRAWER4_200PULSE_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.TP_Peripheral4Activated200Milliseconds(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Print speed test for LC_POP. It takes the print speed name and description, and sends
        /// the bytes from TP_PrintSpeed_Mobile, the same StarCommands method that PrintSpeed_Mobile
        /// uses.
        /// </summary>
        ITest ITestFactory.PrintSpeed_POP10
        {
            get
            {
                return new Test(Resources.PRINTSPEED_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(LC_POP, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_PrintSpeed_Mobile(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Print speed test for the five entries listed. Four use USB or BluetoothLE, and
        /// TSP100III_FuturePrintPlus uses Ethernet or BluetoothLE. It takes its name from
        /// PRINTQUALITY_NAME and its description from PRINTSPEED_DESCRIPTION.
        /// </summary>
        ITest ITestFactory.PrintSpeed_Mobile
        {
            get
            {
                return new Test(Resources.PRINTQUALITY_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                new AcceptableModelEmulationInterface[] 
                                {
                                    new AcceptableModelEmulationInterface(mPOP, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mPOP_ExOP, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mC_50, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mC_50Pro, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(TSP100III_FuturePrintPlus, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_PrintSpeed_Mobile(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Print speed test for four TSP654II-family entries, including the two NETBOOT models that
        /// the LED, presenter, full cut, pitch and pixel tests do not list.
        /// </summary>
        ITest ITestFactory.PrintSpeed_SK1
        {
            get
            {
                return new Test(Resources.PRINTSPEED_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                new AcceptableModelEmulationInterface[] 
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654II_NETBOOT, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC_NETBOOT, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_PrintSpeed_SK1(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Print speed test for TUP992 alone, in Standard emulation over USBPrinterClass or
        /// Ethernet, using the BSC20 StarCommands sequence.
        /// </summary>
        ITest ITestFactory.PrintSpeed_BSC20
        {
            get
            {
                return new Test(Resources.PRINTSPEED_NAME,
                                Resources.PRINTSPEED_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TUP992, Standard, USBPrinterClass, Ethernet)
                                },
                                StarCommands.TP_PrintSpeed_BSC20(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Full cut test for the same two TSP654II entries used by the presenter tests, with bytes
        /// from TP_FullCut_SK1_Presenter only.
        /// </summary>
        ITest ITestFactory.FullCut_SK1_Presenter
        {
            get
            {
                return new Test(Resources.FULLCUT_NAME,
                                Resources.FULLCUT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_FullCut_SK1_Presenter(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Density test that repeats the five-entry model list of PrintSpeed_Mobile. The lists are
        /// separate array literals, so a model added to one does not appear in the other.
        /// </summary>
        ITest ITestFactory.Density_Mobile
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(mPOP, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mPOP_ExOP, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mC_50, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(mC_50Pro, Standard, USB, BluetoothLE),
                                    new AcceptableModelEmulationInterface(TSP100III_FuturePrintPlus, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_Density_Mobile(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Density test for SK1_201 and SK1_211 in Standard emulation over Ethernet or BluetoothLE,
        /// using the L200 variant of the density commands.
        /// </summary>
        ITest ITestFactory.Density_Mobile_L200
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(SK1_201, Standard, Ethernet, BluetoothLE),
                                    new AcceptableModelEmulationInterface(SK1_211, Standard, Ethernet, BluetoothLE)
                                },
                                StarCommands.TP_Density_Mobile_L200(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Density test for TUP992 with the same two interfaces as PrintSpeed_BSC20, listed in the
        /// other order, and the BSC20 density commands.
        /// </summary>
        ITest ITestFactory.Density_BSC20
        {
            get
            {
                return new Test(Resources.DENSITY_NAME,
                                Resources.DENSITY_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TUP992, Standard, Ethernet, USBPrinterClass)
                                },
                                StarCommands.TP_Density_BSC20(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }
        
        /// <summary>
        /// Character pitch test for the two TSP654II entries, built from
        /// TP_CharacterPitch_SK1_Presenter with no other command sets.
        /// </summary>
        ITest ITestFactory.CharacterPitch_SK1_Presenter
        {
            get
            {
                return new Test(Resources.CHARACTERPITCH_NAME,
                                Resources.CHARACTERPITCH_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_CharacterPitch_SK1_Presenter(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Buzzer test built from StarPRNT_Buzzer3 for TSP143IV_MICRO over USBPrinterClass or
        /// WirelessLAN; its name and description come from the BUZZER3400MILLS resources.
        /// </summary>
        ITest ITestFactory.Buzzer3400millsForStarPRNT
        {
            get
            {
                return new Test(Resources.BUZZER3400MILLS_NAME,
                                Resources.BUZZER3400MILLS_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.StarPRNT_Buzzer3(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Same single TSP143IV_MICRO entry as the buzzer 3 test, with the StarPRNT_Buzzer4 bytes
        /// and the BUZZER4400MILLS texts.
        /// </summary>
        ITest ITestFactory.Buzzer4400millsForStarPRNT
        {
            get
            {
                return new Test(Resources.BUZZER4400MILLS_NAME,
                                Resources.BUZZER4400MILLS_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP143IV_MICRO, Standard, USBPrinterClass, WirelessLAN)
                                },
                                StarCommands.StarPRNT_Buzzer4(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// Pixel print test for the two TSP654II entries. The property, the PIXELPRINT resources
        /// and the TP_StaggeredLines command method carry three different names for this one test,
        /// so a search by any single name will not find all three.
        /// </summary>
        ITest ITestFactory.PixelTest_SK1_Presenter
        {
            get
            {
                return new Test(Resources.PIXELPRINT_NAME,
                                Resources.PIXELPRINT_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(TSP654II, Standard, USB, Ethernet),
                                    new AcceptableModelEmulationInterface(TSP654IIC, Standard, USB, Ethernet)
                                },
                                StarCommands.TP_StaggeredLines_SK1_Presenter(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        /// <summary>
        /// PIN code reset test covering seven entries, the longest model list in this class, and
        /// mixing the mobile models with SK1_201, SK1_211 and TSP100III_FuturePrintPlus.
        /// </summary>
        ITest ITestFactory.ResetPINCode
        {
            get
            {
                // Each entry here lists a single interface, USB or Ethernet, where the other tests
                // list two. As a result, BluetoothLE is not among this test's accepted interfaces
                // for these models, even though the print speed and density tests accept it.
                return new Test(Resources.RESETPINCODE_NAME,
                                Resources.RESETPINCODE_DESCRIPTION,
                                new AcceptableModelEmulationInterface[]
                                {
                                    new AcceptableModelEmulationInterface(mPOP, Standard, USB),
                                    new AcceptableModelEmulationInterface(mPOP_ExOP, Standard, USB),
                                    new AcceptableModelEmulationInterface(SK1_201, Standard, Ethernet),
                                    new AcceptableModelEmulationInterface(SK1_211, Standard, Ethernet),
                                    new AcceptableModelEmulationInterface(mC_50, Standard, USB),
                                    new AcceptableModelEmulationInterface(mC_50Pro, Standard, USB),
                                    new AcceptableModelEmulationInterface(TSP100III_FuturePrintPlus, Standard, Ethernet)
                                },
                                StarCommands.TP_ResetPINCode(),
                                new byte[0],
                                new byte[0]
                                );
            }
        }

        #endregion "Tests"
    }
}
