/*
 * Windows Installer helpers keyed by product code and feature name. They list products sharing an
 * upgrade code, read and set feature install states, and set the installer UI level with a parent
 * window. They also check or install a feature before use, optionally with a chosen UI level.
 */
namespace MivaDex.Helpers.MSITools {
    using System;

    public interface IMSIToolBox {

        String[] EnumRelatedProducts(String upgradeCode);

        INSTALLSTATE UseFeature(String productCode, String feature);

        void ConfigureFeature(String productCode, String feature, INSTALLSTATE installState);

        void SetInternalUI(INSTALLUILEVEL uiLevel, IntPtr parentWindow);

        // native alternative
        Boolean IsFeatureReadyForUse(String productCode, String feature);

        void InstallFeatureForUse(String productCode, String feature);

        void InstallFeatureForUse(String productCode, String feature, INSTALLUILEVEL uiLevel, IntPtr parentWindow);
    }
}
