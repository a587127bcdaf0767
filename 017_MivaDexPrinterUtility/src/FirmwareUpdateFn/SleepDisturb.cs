using System;
using System.Runtime.InteropServices;

namespace MivaDex.PrinterUtility.FirmwareUpdateFn
{
    /// <summary>
    /// Keeps the PC from going to sleep while a firmware transfer runs: each call resets the
    /// system idle timer (SetThreadExecutionState with ES_SYSTEM_REQUIRED).
    /// </summary>
    public static class SleepDisturb
    {
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        public static void Disturb()
        {
            try
            {
                SetThreadExecutionState(ES_SYSTEM_REQUIRED);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // A system without this call has no idle sleep for the program to hold off.
            }
        }
    }
}
