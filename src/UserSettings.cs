/*
 * Persists the tool's form inputs (account, admin address, input and output files, area options)
 * as an XML file through DataContractSerializer. It also fixes the locations of that file and of
 * the user's guide PDF next to the executable. Save writes the current object and replaces any
 * existing file; Load builds a new instance from such a file. Password has no DataMember
 * attribute, so it is never written and comes back null from Load.
 */
using Act.Dcws;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DcwsSampleCalcArea
{
    [DataContract]
    class UserSettings
    {
        [DataMember]
        public string UserID { get; set; }
        public string Password { get; set; }
        [DataMember]
        public string AdminUrl { get; set; }
        [DataMember]
        public string InputFilePath { get; set; }
        [DataMember]
        public string OutputFilePath { set; get; }
        [DataMember]
        public AreaKind AreaKind { set; get; }
        [DataMember]
        public int AreaRange { get; set; }
        [DataMember]
        public AreaDirection AreaDirection { get; set; }

        /// <summary>
        /// 設定情報をXMLファイルに保存する。
        /// </summary>
        /// <param name="path">保存先のファイルパス</param>
        /// <returns>成功する場合true、失敗する場合false</returns>
        public bool Save(string path)
        {
            // 引数チェック
            if (string.IsNullOrWhiteSpace(path))
            {
                // Argument errors are thrown before the try block, so they reach the caller
                // instead of turning into a false result.
                throw new ArgumentNullException("path");
            }

            // A bare file name gives an empty directory name, which Directory.Exists rejects, so
            // path must include an existing folder.
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                throw new DirectoryNotFoundException(path + "は存在しません。");
            }

            // Any failure while writing, such as an access or serialization error, is swallowed
            // and returns false; the file is opened with append set to false and truncated first,
            // so a failed write can leave it partial or empty.
            try
            {
                // XMLファイルに書き込んで保存する
                using (StreamWriter textWriter = new StreamWriter(path, false, new UTF8Encoding(false)))
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
                {
                    var serializer = new DataContractSerializer(typeof(UserSettings));
                    serializer.WriteObject(xmlWriter, this);
                }

            }

            catch
            {
                // もし失敗したら
                return false;
            }

            // 成功したら
            return true;
        }

        public static UserSettings Load(string path)
        {
            // 引数チェック
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException("path");
            }

            // XMLファイルから読み込んで設定情報を返す
            UserSettings result = null;
            try
            {
                // Unlike Save, there is no directory check here. A missing file, malformed XML or
                // an unexpected root all land in the catch and leave result null, so callers must
                // test for null.
                using (StreamReader textReader = new StreamReader(path, new UTF8Encoding(false)))
                using (XmlReader xmlReader = XmlReader.Create(textReader))
                {
                    var serializer = new DataContractSerializer(typeof(UserSettings));
                    result = (UserSettings)serializer.ReadObject(xmlReader);
                }
            }

            catch
            {
                // もし失敗したら
            }

            return result;
        }

        // 定数
        public static readonly string SettingFilePath;
        public static readonly string UsersGuideFilePath;

        private static readonly string AppPathDirectoryName;
        private static readonly string SettingFileName;
        private static readonly string UsersGuideFileName;

        /// <summary>
        /// 静的コンストラクタ。
        ///　定数の初期化を行う。
        /// </summary>
        static UserSettings()
        {
            // Resolved once per process from the running executable, so both paths are absolute
            // and independent of the working directory.
            AppPathDirectoryName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            SettingFileName = "CalcArea.config";
            UsersGuideFileName = "サンプルツール・ユーザーズガイド.pdf";

            SettingFilePath = System.IO.Path.Combine(AppPathDirectoryName, SettingFileName);
            UsersGuideFilePath = System.IO.Path.Combine(AppPathDirectoryName, UsersGuideFileName);
        }
    }
}
