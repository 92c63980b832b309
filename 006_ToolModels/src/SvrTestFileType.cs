/*
 * A bindable description of one server test file: an integer ID, the file text, its name and a
 * URL, each starting at 0 or null. Setters use MvvmLight's Set, so a list bound to these objects
 * refreshes a row only when one of its values changes. The class does not derive FileName or Url
 * from File, so each must be assigned separately.
 */
using GalaSoft.MvvmLight;

namespace ToolModels
{
        /// <summary>
        /// Svr文件类
        /// </summary>
        public class SvrTestFileType : ViewModelBase
        {
                private int _ID;
                private string _file;
                private string _fileName;
                private string _url;

                /// <summary>
                /// ID
                /// </summary>
                public int ID
                {
                    set { Set(ref _ID, value); }
                    get { return _ID; }
                }

                /// <summary>
                /// file
                /// </summary> 
                public string File
                {
                    set { Set(ref _file, value); }
                    get { return _file; }
                }

                /// <summary>
                /// FileName
                /// </summary>
                public string FileName
                {
                    set { Set(ref _fileName, value); }
                    get { return _fileName; }
                }

                /// <summary>
                /// Url
                /// </summary>
                public string Url
                {
                    set { Set(ref _url, value); }
                    get { return _url; }
                }
        }

}
