/*
 * Plugs the text search feature into the printer utility. Initialize accepts only four printer
 * models and otherwise throws FunctionNotSupportedException; for an accepted model it creates the
 * view and hands it, with the connection, to a presenter. Display stays null until Initialize
 * succeeds, and Title follows the model recorded there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Text Search の外部要求仕様メソッドのみを持つクラス。
    /// </summary>
    public sealed class TextSearchFn : IPrinterUtilityFn
    {
        #region データメンバ
        Control display;
        PrinterModel printermodel;
        #endregion

        #region コンストラクタ
        public TextSearchFn() {
        }
        #endregion

        #region IPrinterUtilityFn メンバ

        string IPrinterUtilityFn.Description { get { return Resources.FnDescription; } }

        Control IPrinterUtilityFn.Display { get { return display; } }

        string IPrinterUtilityFn.Help { get { return "TextSearch\\index.htm"; } }

        /// <summary>
        /// A new 1x1 bitmap is created on each access.
        /// </summary>
        Image IPrinterUtilityFn.Icon{ get { return new Bitmap(1, 1); } }

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            printermodel = printerConnection.PrinterModel;

            //3.11.0.9～
            //ユーザビリティ検証で、UnS Kanji版およびESCPOSのみ有効と判断
            if (printerConnection.PrinterModel != PrinterModel.Line42WithKanjiUns &&
                printerConnection.PrinterModel != PrinterModel.Line80WithKanji &&
                printerConnection.PrinterModel != PrinterModel.Line80WithGroundUns &&
                printerConnection.PrinterModel != PrinterModel.Page)
            {
                // Thrown before any view is built, so display stays unset for the other models.
                throw new FunctionNotSupportedException();
            }

            IFunctionView view = Factory.I.New_FunctionView();
            // The presenter is created only for what its construction does; no reference to it is
            // kept here.
            Factory.I.New_FunctionPresenter(view, printerConnection);
            display = view.View;
        }
        string IPrinterUtilityFn.Title
        {
            get
            {
                // Line80WithGroundUns gets the ESC/POS title resource; all other models use the
                // normal title.
                if (printermodel == PrinterModel.Line80WithGroundUns)
                    return Resources.FnTitle_ESCPOS;
                return Resources.FnTitle;
            }
        }
        Version IPrinterUtilityFn.Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }
        int IPrinterUtilityFn.DisplayOrderRank { get { return 150; } }

        #endregion
    }
}
