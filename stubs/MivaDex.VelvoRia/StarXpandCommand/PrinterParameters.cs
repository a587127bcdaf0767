// Stand-in for the newer printer SDK (outside code): parameters of the StarXpand printer actions.
namespace MivaDex.VelvoRia.StarXpandCommand.Printer
{
    public enum CutType
    {
        Full,
        Partial
    }

    public class LogoParameter
    {
        public LogoParameter(string keyCode)
        {
            KeyCode = keyCode;
        }

        public string KeyCode { get; }
    }

    public class HoldPrintParameter
    {
        public HoldPrintParameter(bool enable)
        {
            Enable = enable;
        }

        public bool Enable { get; }
    }
}
