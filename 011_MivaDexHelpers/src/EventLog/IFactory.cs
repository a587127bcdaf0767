/*
 * Supplies new IEventLogger instances, so callers work only with the interface.
 */
namespace MivaDex.Helpers.EventLog {
    public interface IFactory {

        IEventLogger New_EventLogger();
    }
}
