namespace MivaDex.StarCommandManager.CommandParser
{
    /// <summary>
    /// A parser of the printer's firmware information: its model name and firmware version. Both
    /// stay null until a Parse call succeeds.
    /// </summary>
    public abstract class FirmwareInformationParser : CommandParser
    {
        public string Name { get; protected set; }

        public string Version { get; protected set; }
    }
}
