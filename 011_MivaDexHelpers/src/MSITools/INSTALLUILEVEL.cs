namespace MivaDex.Helpers.MSITools {
    public enum INSTALLUILEVEL {
        // refer: http://msdn.microsoft.com/en-us/library/windows/desktop/aa370568(v=vs.85).aspx

        INSTALLUILEVEL_NOCHANGE = 0,          // UI level is unchanged
        INSTALLUILEVEL_DEFAULT = 1,          // default UI is used
        INSTALLUILEVEL_NONE = 2,          // completely silent installation
        INSTALLUILEVEL_BASIC = 3,          // simple progress and error handling
        INSTALLUILEVEL_REDUCED = 4,          // authored UI, wizard dialogs suppressed
        INSTALLUILEVEL_FULL = 5,          // authored UI with wizards, progress, errors
        /// <summary>
        /// Values from 32 upward are flags that can be combined with one base level from 0 to 5.
        /// </summary>
        INSTALLUILEVEL_ENDDIALOG = 128,        // display success/failure dialog at end of install
        INSTALLUILEVEL_PROGRESSONLY = 64,        // display only progress dialog
        INSTALLUILEVEL_HIDECANCEL = 32,        // do not display the cancel button in basic UI
        INSTALLUILEVEL_SOURCERESONLY = 256       // force display of source resolution even if quiet
    }
}
