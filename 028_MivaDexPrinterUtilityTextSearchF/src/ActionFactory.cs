/*
 * Maps the action names shown in the macro table to action objects. GetActionList hands out a
 * single shared array of resource strings, and New_Action compares a chosen name against those
 * same strings to build the matching action. For logo actions it also picks a variant by printer
 * model. Callers reach both methods through the singleton I, which is typed as the interface,
 * because the methods are implemented explicitly.
 */
using MivaDex.PrinterUtility.PrinterUtilityFn;
using MivaDex.PrinterUtility.TextSearchFn.ActionClass;
using MivaDex.PrinterUtility.TextSearchFn.Properties;

namespace MivaDex.PrinterUtility.TextSearchFn {
    internal class ActionFactory : IActionFactory {
        // インスタンス生成をさせないよう private にしておく
        private ActionFactory() {
        }

        // シングルトン 
        public static IActionFactory I = new ActionFactory();

        /// <summary>
        /// The emulation argument is not read; every caller gets the same array instance.
        /// </summary>
        string[] IActionFactory.GetActionList(PrinterEmulation emulation) {
            return ActionList;
        }

        // リストの生成
        public static string[] ActionList = {
            Resources.ActionType_TestLF, 
            Resources.ActionType_TestCut,
            Resources.ActionType_Logo, 
            Resources.ActionType_LogoCut,
            Resources.ActionType_CutLogo,
            Resources.ActionType_Sound,
            Resources.ActionType_CashDrawer1,
            Resources.ActionType_CashDrawer2,
            Resources.ActionType_Buzzer1,
            Resources.ActionType_Buzzer2,
            Resources.ActionType_BinaryFile,
        };

        // オブジェクトの生成
        IAction IActionFactory.New_Action(PrinterModel model, PrinterEmulation emulation, string actionName, Language codepage) {
            // A null name goes straight to Action_Null, and so does any name that matches no
            // resource string; string.Equals needs the exact text, so a name must agree with an
            // ActionList entry character for character.
            if (actionName != null) {
                if (actionName.Equals(Resources.ActionType_TestLF)) {
                    return new Action_TextLF(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_TestCut)) {
                    return new Action_TextCut(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Logo)) {
                    // Logo actions have three variants by model: TUP992 and SP700 take the 2
                    // forms, TSP1000 the 3 forms, and every other model the plain form; for
                    // example SP700 with the LogoCut name yields Action_Logo2Cut.
                    if (model == PrinterModel.TUP992 || model == PrinterModel.SP700) {
                        return new Action_Logo2(emulation, codepage);
                    }
                    if (model == PrinterModel.TSP1000) {
                        return new Action_Logo3(emulation, codepage);
                    }
                    return new Action_Logo(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_LogoCut)) {
                    if (model == PrinterModel.TUP992 || model == PrinterModel.SP700) {
                        return new Action_Logo2Cut(emulation, codepage);
                    }
                    if (model == PrinterModel.TSP1000) {
                        return new Action_Logo3Cut(emulation, codepage);
                    }
                    return new Action_LogoCut(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_CutLogo)) {
                    if (model == PrinterModel.TUP992 || model == PrinterModel.SP700) {
                        return new Action_CutLogo2(emulation, codepage);
                    }
                    if (model == PrinterModel.TSP1000) {
                        return new Action_CutLogo3(emulation, codepage);
                    }
                    return new Action_CutLogo(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Sound)) {
                    return new Action_Sound(emulation, codepage);
                }
                if (actionName.Equals(Resources.ActionType_CashDrawer1)) {
                    // Drawer and buzzer entries share one class each, and the number passed, 1 or
                    // 2, is the only difference between the two entries.
                    return new Action_CashDrawer(emulation, 1, codepage);
                }
                if (actionName.Equals(Resources.ActionType_CashDrawer2)) {
                    return new Action_CashDrawer(emulation, 2, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Buzzer1)) {
                    return new Action_Buzzer(emulation, 1, codepage);
                }
                if (actionName.Equals(Resources.ActionType_Buzzer2)) {
                    return new Action_Buzzer(emulation, 2, codepage);
                }
                if (actionName.Equals(Resources.ActionType_BinaryFile)) {
                    // Unlike every other action, this one is built without the emulation.
                    return new Action_BinaryFile(codepage);
                }
            }
            return new Action_Null();
        }
    }
}
