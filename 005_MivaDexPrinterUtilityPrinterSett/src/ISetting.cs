using MivaDex.PrinterUtility.PrinterUtilityFn;

namespace MivaDex.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// 機能・選択肢・機種情報を集約したNullオブジェクト
    /// </summary>
    internal interface ISetting : System.IComparable
    {
        /// <summary>
        /// ISetting is IComparable, so arrays of settings can be sorted. The condition sets how
        /// strictly the connected model must match: exact, any model, or exact plus the model's
        /// set.
        /// </summary>
        bool IsUsedIn(
            MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection
            applicationSettings,
            FitCondition condition);

        void RewindDefault();

        void HiddenToShow();

        
        CatId Category { get; }

        string Title { get; }

        /// <summary>
        ///  ModelId.Item Null:===0
        /// </summary>
        int SeriesNo { get; }

        string Description { get; }

        /// <summary>
        /// Banks are compared as a byte here, while Bank is exposed as an int.
        /// </summary>
        bool IsBankMatchFor(byte testBank);
        int Bank { get; }

        /// <summary>
        /// 選択肢1オブジェクトに複数のビットセットが集約されている場合の、本オブジェクトの該当ビットセット。
        ///
        /// (Maybe) If multiple BitSets are aggregated in a
        ///     selection item 1 object, it is applicable BitSet of this object.
        /// </summary>
        ushort SelectedBitset { get; }

        /// <summary>
        /// 現在選択されている選択肢データを返します。
        /// 選択肢の選択結果はプリンタに送信してはなりません。 常にCategoryの選択個所(NV画像など)に
        /// 対して1個だけかかわらなくてはなりません。
        /// </summary>
        IOption Option { get; }

        /// <summary>
        /// この機能で使用可能なNullオブジェクトの配列
        /// </summary>
        IOption[] Options { get; set; }

        /// <summary>
        /// 選択肢の表示名を格納した配列。
        /// 将来的に表示名と検索条件を合体させた型を定義する。
        ///
        /// An array storing the display name of the option.
        /// This type of will combine the display name and search condition
        /// in the future.
        /// </summary>
        string[] OptionNames { get; }

        /// <summary>
        /// 現在選択されているインデックス
        /// </summary>
        int SelectedOptionIndex { get; set; }

        /// <summary>
        /// デフォルトのインデックスを返す
        /// </summary>
        int DefaultOptionIndex { get; }

        /// <summary>
        /// The loaded value is 16 bits wide, the same width as the option bit masks and the memory
        /// switch bank data.
        /// </summary>
        void SetDefaultOptionIndex(ushort loadedBitset);

        void SetEnvironment(
            MivaDex.PrinterUtility.PrinterUtilityFn.IPrinterConnection
            printerConnection);

        bool IsRegionSetting { get; }

        bool Sbcs { get; set; }
        bool Enable(CombinationInfo combinationInfo);
        bool IsHidden { get; set; }

        void SubscribeChangeDefaultOptionIndex(
            ChangeDefaultOptionIndexEventHandler handler);
    }

}
