using System;
using System.Windows.Forms;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Links one setting model to its view. Dispose releases the view's control, and the finalizer
    /// only sets the disposed flag.
    /// </summary>
    class SettingPresenter : IDisposable
    {
        #region Member property

        private ISettingView view;
        private ISetting     setting;

        #endregion

        #region Member variable

        bool disposed;

        #endregion

        #region Constructor
        /// <summary>
        /// SettingPresenter constructor
        /// </summary>
        /// <param name="_view">
        /// SettingView (Interface)
        /// </param>
        /// <param name="_setting">
        /// Setting (Interface)
        /// </param>
        /// <param name="combinationInfo"> Combination of options </param> 
        public SettingPresenter(ISettingView _view, ISetting _setting, CombinationInfo combinationInfo)
        {
            view = _view;

            setting = _setting;

            view.SubscribeSettingOptionChangeCommittedEvent(WhenSettingOptionChangeCommitted);
            view.SubscribeClickOnSettingTitleEvent(WhenClickOnSettingTitle);
            // The model raises this when its selected index is reset from outside, so the shown
            // options stay in step with it.
            setting.SubscribeChangeDefaultOptionIndex(ChangeDefaultOptionIndex);

            view.Title                     = setting.Title;
            view.Description               = setting.Description;
            view.ShowSettingOptions(setting.OptionNames, setting.SelectedOptionIndex);
            // Enable is only evaluated here, against the combination passed in at construction.
            view.Enable = setting.Enable(combinationInfo);
        }
        #endregion

        ~SettingPresenter()
        {
            Dispose(false);
        }


        #region IDisposable member function
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (view != null)
                    {
                        view.View.Dispose();
                    }
                    // Clearing both references ends this presenter; the setting still holds its
                    // ChangeDefaultOptionIndex handler, which then does nothing.
                    view = null;

                    setting = null;
                }
                disposed = true;
            }
        }
        #endregion

        #region Member function
        /// <summary>
        /// Selected an option
        /// </summary>
        /// <param name="selectedOptionIndex">new value of option selected index of setting model</param>
        private void WhenSettingOptionChangeCommitted(int selectedOptionIndex)
        {
            // A negative index from the view is clamped to 0, and anything above 255 is truncated
            // by the byte cast, so the view must keep indexes within 0 to 255.
            setting.SelectedOptionIndex = (selectedOptionIndex >= 0) ? (byte)selectedOptionIndex : (byte)0;

            // These choices change which other settings apply, so the whole page is refreshed. Any
            // other choice only updates its own model.
            if (setting.Category == CatId.Region ||
                (setting.Bank == 0x00 && setting.SelectedBitset == 0x700 && setting.SeriesNo == 0x02) || // "Barcode Font Selection"
                (setting.Bank == 0x00 && setting.SelectedBitset == 0x700 && setting.SeriesNo == 0x03) || // "Zero Digit Type" available only in barcode1 and barcode2.
                (setting.Bank == 0x01 && setting.SelectedBitset == 0x100 && setting.SeriesNo == 0x00))   // "daisy-chain mode"
                                                                                                         // "Font Selection" available only in barcode.
            {
                // When no parent presenter exists, the new value is still stored, but the other
                // settings are not redrawn.
                FunctionPresenter functionPresenter = Factory.I.GetParentPresenter();

                if (functionPresenter != null)
                {
                    functionPresenter.UpdateView();
                }
            }
        }

        /**
         * Click a title Then:
         * - Popup a Help Message Box.
         */
        private void WhenClickOnSettingTitle(Object control)
        {
            // The popup is anchored at the title's bottom-right corner, 10 pixels lower. For a
            // 120x20 title that is (120, 30) in client coordinates.
            System.Drawing.Point pos = new System.Drawing.Point(((System.Windows.Forms.Control)control).Size.Width, ((System.Windows.Forms.Control)control).Size.Height + 10);

            // Help.ShowPopup takes screen coordinates, so the client point is converted first.
            System.Drawing.Point point = ((System.Windows.Forms.Control)control).PointToScreen(pos);

            System.Windows.Forms.Help.ShowPopup((System.Windows.Forms.Control)control, view.Description, point);
        }

        public void ChangeDefaultOptionIndex()
        {
            if (view == null)
            {
                return;
            }
            view.ShowSettingOptions(setting.OptionNames, setting.SelectedOptionIndex);
        }
        #endregion
    }
}
