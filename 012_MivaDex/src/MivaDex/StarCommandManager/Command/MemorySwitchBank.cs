namespace MivaDex.StarCommandManager.Command
{
    /// <summary>
    /// Bank selector sent as the ASCII character of the bank name: '0' to '9', 'A' to 'F', then 'O'
    /// and 'R'. The codes are not contiguous, so never compute a bank by arithmetic on a number.
    /// </summary>
    public enum MemorySwitchBank : byte
    {
        // Bank0
        Bank0 = 48,
        // Bank1
        Bank1 = 49,
        // Bank2
        Bank2 = 50,
        // Bank3
        Bank3 = 51,
        // Bank4
        Bank4 = 52,
        // Bank5
        Bank5 = 53,
        // Bank6
        Bank6 = 54,
        // Bank7
        Bank7 = 55,
        // Bank8
        Bank8 = 56,
        // Bank9
        Bank9 = 57,
        // BankA
        BankA = 65,
        // BankB
        BankB = 66,
        // BankC
        BankC = 67,
        // BankD
        BankD = 68,
        // BankE
        BankE = 69,
        // BankF
        BankF = 70,
        // BankO (capital letter O)
        BankO = 79,
        // bank R
        BankR = 82
    }
}
