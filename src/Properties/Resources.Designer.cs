namespace FKan.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FKan.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   clear に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnClear {
            get {
                return ResourceManager.GetString("BtnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   select... に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnSelect {
            get {
                return ResourceManager.GetString("BtnSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnStart_Start {
            get {
                return ResourceManager.GetString("BtnStart_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stop に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BtnStart_Stop {
            get {
                return ResourceManager.GetString("BtnStart_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check Sub Directories に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CbCheckSubDir {
            get {
                return ResourceManager.GetString("CbCheckSubDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Target に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GbTarget {
            get {
                return ResourceManager.GetString("GbTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblCreate {
            get {
                return ResourceManager.GetString("LblCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblDelete {
            get {
                return ResourceManager.GetString("LblDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Directory に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblDirectory {
            get {
                return ResourceManager.GetString("LblDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblFile {
            get {
                return ResourceManager.GetString("LblFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rename に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblRename {
            get {
                return ResourceManager.GetString("LblRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Modify に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LblUpdate {
            get {
                return ResourceManager.GetString("LblUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   監視を開始しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg001 {
            get {
                return ResourceManager.GetString("Msg001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   存在しないフォルダが指定されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg002 {
            get {
                return ResourceManager.GetString("Msg002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   C:\ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TbDirDefault {
            get {
                return ResourceManager.GetString("TbDirDefault", resourceCulture);
            }
        }
    }
}
