namespace MivaDex.PrinterUtility.MaintenanceFn.Properties
{
    using System.Diagnostics;

    /// <summary>
    ///    データが厳密に型指定されているリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、次に、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///    このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MivaDex.PrinterUtility.MaintenanceFn.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///    厳密に型指定されたこのリソース クラスを使用して、すべての読み取られた
        ///    リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Cleaning_mcl2_en
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Cleaning_mcl2_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Cleaning_mcl2_jp
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Cleaning_mcl2_jp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Cleaning_mcl3_en
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Cleaning_mcl3_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Cleaning_mcl3_jp
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Cleaning_mcl3_jp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Replacement_mcl2_en
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Replacement_mcl2_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Replacement_mcl2_jp
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Replacement_mcl2_jp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Replacement_mcl3_en
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Replacement_mcl3_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_Replacement_mcl3_jp
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_Replacement_mcl3_jp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_UtilityFnIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///    JK205A との通信中
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Communicating
        {
            get
            {
                return ResourceManager.GetString("String_Communicating", resourceCulture);
            }
        }

        /// <summary>
        ///    部品交換完了 (ニードルクリーニング)
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Completed_parts_cleaning
        {
            get
            {
                return ResourceManager.GetString("String_Completed_parts_cleaning", resourceCulture);
            }
        }

        /// <summary>
        ///    部品交換完了 (ヘッドユニット交換)
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Completed_parts_replacement
        {
            get
            {
                return ResourceManager.GetString("String_Completed_parts_replacement", resourceCulture);
            }
        }

        /// <summary>
        ///    ニードルクリーニング（詳細は「メンテナンスランプ通知動作ガイド (Ver1.1)」をご参照ください）
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Description_cleaning
        {
            get
            {
                return ResourceManager.GetString("String_Description_cleaning", resourceCulture);
            }
        }

        /// <summary>
        ///    ヘッドユニット交換（詳細は「メンテナンスランプ通知動作ガイド (Ver1.1)」をご参照ください）
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Description_replacemant
        {
            get
            {
                return ResourceManager.GetString("String_Description_replacemant", resourceCulture);
            }
        }

        /// <summary>
        ///    詳細
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LinkLabelArea
        {
            get
            {
                return ResourceManager.GetString("String_LinkLabelArea", resourceCulture);
            }
        }

        /// <summary>
        ///    エラー
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_MessageBoxCaption_Failure
        {
            get
            {
                return ResourceManager.GetString("String_MessageBoxCaption_Failure", resourceCulture);
            }
        }

        /// <summary>
        ///    JK205A からの応答がありません。
        /// プリンタ本体のランプ状態をご確認ください。
        /// 状態確認を行った場合は、キャンセルを押してツール終了後再度実行してください。
        /// リトライを押すと、本ツールから状態確認ができます。
        /// ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_MessageBoxCaption_Failure_Description
        {
            get
            {
                return ResourceManager.GetString("String_MessageBoxCaption_Failure_Description", resourceCulture);
            }
        }

        /// <summary>
        ///    成功
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_MessageBoxCaption_Success
        {
            get
            {
                return ResourceManager.GetString("String_MessageBoxCaption_Success", resourceCulture);
            }
        }

        /// <summary>
        ///    メンテナンスランプを消灯しました。ニードルクリーニングがまだの場合は、実施してください。
        /// ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_cleaning
        {
            get
            {
                return ResourceManager.GetString("String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_cleaning", resourceCulture);
            }
        }

        /// <summary>
        ///    メンテナンスランプを消灯しました。ヘッドユニット交換がまだの場合は、実施してください。
        /// ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_replacing
        {
            get
            {
                return ResourceManager.GetString("String_MessageBoxCaption_Turn_Off_Maintenance_led_Description_for_replacing", resourceCulture);
            }
        }

        /// <summary>
        ///    JK205A のメンテナンスランプ消灯機能です。
        /// プリンタ背面のメンテナンスランプがついているかどうかを確認の上ご利用ください。
        /// ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Pulgin_Description
        {
            get
            {
                return ResourceManager.GetString("String_Pulgin_Description", resourceCulture);
            }
        }

        /// <summary>
        ///    メンテナンスランプ消灯
        ///    ローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Pulgin_Title
        {
            get
            {
                return ResourceManager.GetString("String_Pulgin_Title", resourceCulture);
            }
        }
    }
}
