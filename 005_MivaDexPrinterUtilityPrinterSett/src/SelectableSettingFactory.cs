/*
 * Builds one selectable region setting together with the view and presenter that edit it, and
 * keeps all three in lists that back the interface members and disposal. The constructor creates
 * the Setting and asks Factory.I for a view. It then asks Factory.I for a presenter wired to that
 * view, the setting and a new CombinationInfo. Dispose(true) releases the views and presenters and
 * empties every list, after which both interface properties return empty results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    internal class SelectableSettingFactory : ISelectableSetttingFactory, IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// Index i of settings, settingViews and settingPresenters belongs to the same setting,
        /// since the constructor adds to all three together.
        /// </summary>
        private List<ISetting> settings = new List<ISetting>();
        private List<Control> settingViews = new List<Control>();
        private List<IDisposable> settingPresenters = new List<IDisposable>();

        public SelectableSettingFactory(PrinterUtilityFn.IPrinterConnection printerConnection)
        {
            #region この部分は自動生成されたものです。手動で編集しないでください。

            // Its first two values, 0x00 and 0x0010, match the group 0x00 entry that the TUP900
            // presenter class adds for every emulation. The two options carry 0x0000 and 0x0010.
            ISetting setting_0 = new Setting(
                0x00,
                0x0010,
                Properties.Resources.Setting0_AsianCharacter_Title,
                Properties.Resources.Setting0_AsianCharacter_Description_NoNote,
                CatId.Region,
                new IOption[]
                {
                    new Option(Properties.Resources.Setting0_AsianCharacter_Op1, 0x0000),
                    new Option(Properties.Resources.Setting0_AsianCharacter_Op2, 0x0010),
                },
                255,
                Traits.RegionSettingTraits
            );
            ISettingView settingView_0 = Factory.I.New_SettingView();
            CombinationInfo combination_setting_0 = new CombinationInfo();

            settingPresenters.Add(Factory.I.New_SettingPresenter(settingView_0, setting_0, combination_setting_0));
            settingViews.Add(settingView_0.View);
            settings.Add(setting_0);

            #endregion
        }

        #region Disposeパターン.

        // デストラクタ
        ~SelectableSettingFactory()
        {
            // Passes false, so the finalizer leaves the lists and controls alone and only sets the
            // flag.
            Dispose(false);
        }

        // Disposeパターン
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Disposeパターンの実装
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    foreach (var view in settingViews)
                    {
                        var v = (ISettingView)view;
                        v.View.Dispose();
                    }

                    foreach (var presenter in settingPresenters)
                    {
                        presenter.Dispose();
                    }

                    settingViews.Clear();
                    settingPresenters.Clear();
                    settings.Clear();
                }

                // Set on both paths, so a second Dispose call does nothing.
                disposed = true;
            }
        }

        #endregion

        Control[] ISelectableSetttingFactory.SelectableSettings
        {
            // Returns a new array on each call; clearing settingViews later does not empty an
            // array already handed out.
            get { return settingViews.ToArray(); }
        }

        List<ISetting> ISelectableSetttingFactory.SelectableSettingList
        {
            // Returns the live list, not a copy, so callers see it emptied by Dispose.
            get { return settings; }
        }
    }
}
