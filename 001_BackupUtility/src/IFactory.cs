namespace BackupUtility
{
    /// <summary>
    /// インスタンス生成のインターフェイス
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// メッセージボックスのインスタンスを返却
        /// </summary>
        /// <returns></returns>
        IMsgBoxProvider New_MsgBoxProvider();
    }
}
