/*
 * Supplies IMSIToolBox instances for Windows Installer queries and feature configuration.
 */
namespace MivaDex.Helpers.MSITools {
    public interface IFactory {

        IMSIToolBox New_MSIToolbox();
    }
}
