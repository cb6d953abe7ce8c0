/*
 * Runs one area calculation per click against remote services and saves the result as a CSV of
 * points. A click reads the form into a UserSettings, validates it, builds a User from the
 * credentials, and hands the settings to DoCalc through DoWork and ProgressDialog.Run. DoCalc then
 * fetches the user information, picks road data, asks for a calculation server, reads the start
 * point from the input CSV, calls CalcArea3 and writes the returned points. The static
 * CalcSettings.UseSsl and the user_ field carry state from the click into DoCalc and the wait
 * timer. The timer keeps the Calc button disabled until the user's CalcInterval has passed since
 * the last calculation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ACT.Utilities.CsvIO;
using Act.Dcws;
using DcwsSampleCalcArea.DCAdmin;
using DcwsSampleCalcArea.DCService;

namespace DcwsSampleCalcArea
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// ユーザー設定値
        /// </summary>
        private UserSettings userSettings_;

        /// <summary>
        /// ユーザー情報
        /// </summary>
        private User user_;

        /// <summary>
        /// 入力ファイル内の経度情報の索引
        /// </summary>
        private static readonly int LonColumnIndex = 2;

        /// <summary>
        /// 入力ファイル内の緯度情報の索引
        /// </summary>
        private static readonly int LatColumnIndex = 3;

        /// <summary>
        /// メインフォームを初期化します。
        /// </summary>
        public MainForm()
        {
            // Builds every control and wires the event handlers. The designer defaults (Time and
            // Outflow checked, range 60) are the form's state until MainForm_Load applies any
            // saved settings.
            this.InitializeComponent();
        }

        /// <summary>
        /// 距離計算サーバーに計算を要求します。
        /// </summary>
        /// <param name="userSettings">ユーザー設定値</param>
        /// <returns>
        ///     結果メッセージ
        /// </returns>
        private string DoCalc(UserSettings userSettings)
        {
            // Collects every message shown to the user. Each early return sends back only what has
            // been appended so far, so the first failing step ends the message.
            var messageInfos = new StringBuilder();
            try
            {
                // The admin service URL comes from user_, which buttonCalc_Click builds before
                // this runs.
                var adminService = new OBVILIO {Url = this.user_.AdminUrl}; // DC管理サーバーのWSDL

                var adminEnviron = this.user_.GetAdminEnviron(); // DC管理サーバー呼出しエンバイロ第2版
                UserInformation2 userInfo = new UserInformation2(); // ユーザー情報第2版
                // userInfo is filled through ref. A false return ends the run before
                // user_.UserInfo is set, so the wait timer later sees null and re-enables the Calc
                // button at once.
                if (!adminService.GetUserInformation2(adminEnviron, ref userInfo))
                {
                    messageInfos.AppendLine("ユーザー情報の取得に失敗しました。");
                    return messageInfos.ToString();
                }

                // Stored for timerCalcWait_Tick, which reads CalcInterval from it to work out the
                // remaining wait.
                this.user_.UserInfo = userInfo;

                var nwInfos = GetNwInfos(this.user_, adminService, adminEnviron);
                if (nwInfos == null)
                {
                    messageInfos.AppendLine("計算用道路データの取得に失敗しました。");
                    return messageInfos.ToString();
                }

                // Picks the matching entry with the largest NWID. With no match, null ends the run
                // with a message.
                var selectedNwInfo = SelectNwInfo(nwInfos, CalcSettings.NWIDPattern);
                if (selectedNwInfo == null)
                {
                    messageInfos.AppendLine("利用可能な計算用道路データに指定のデータが含まれていません。");
                    return messageInfos.ToString();
                }

                messageInfos.AppendLine("計算用道路データ: " + selectedNwInfo.Note);

                var dcService = new PRIVOTEC(); // DC計算サーバーのWSDL
                // Besides the bool result, this call updates adminEnviron through ref. WSURL, Host
                // and Port are read from it on the next lines, so those reads must come after this
                // call.
                if (!adminService.GetUsableDCServer(ref adminEnviron, selectedNwInfo))
                {
                    messageInfos.AppendLine("距離計算サーバーの情報取得に失敗しました。");
                    return messageInfos.ToString();
                }

                // UseSsl was set from the admin URL's scheme in buttonCalc_Click, so the
                // calculation server is called over the same protocol choice.
                dcService.Url = Utilities.ChangeProtocol(adminEnviron.WSURL, CalcSettings.UseSsl);
                messageInfos.AppendLine("距離計算サーバー: " + dcService.Url + "(" + adminEnviron.Host + ":" + adminEnviron.Port + ")");
                // Built from the adminEnviron returned by GetUsableDCServer, so it targets the
                // server chosen there.
                var dcEnviron = Utilities.GetDCServiceEnviron(adminEnviron); // DC計算サーバー呼出しエンバイロ

                // Read only after the remote steps succeed, so a bad input file is reported only
                // once the earlier remote steps have passed.
                var csvRecords = ReadCsvFile(userSettings.InputFilePath);
                if (csvRecords == null)
                {
                    messageInfos.AppendLine("入力ファイルの読み込みに失敗しました。");
                    return messageInfos.ToString();
                }

                // Only a file with more than one record is rejected here. A file with no records
                // reaches csvRecords[0] and throws. The last catch below then reports the error.
                if (csvRecords.Length > 1)
                {
                    messageInfos.AppendLine("スタート地点は1地点のみ指定可能です。");
                    return messageInfos.ToString();
                }

                // The start point takes the third and fourth fields (indices 2 and 3) of the
                // single record as longitude and latitude strings.
                var startPnt = new NodePnt // スタート地点
                {
                    Lon = csvRecords[0][LonColumnIndex],
                    Lat = csvRecords[0][LatColumnIndex]
                };

                // Converts the form's range into the value sent in AreaRange. Time multiplies by
                // 600, so 60 becomes 36000. Dist multiplies by 1000, so 5 becomes 5000. Any other
                // AreaKind leaves 0.
                int areaRange = 0;
                switch (userSettings.AreaKind)
                {
                    case AreaKind.Time:
                        areaRange = userSettings.AreaRange * 60 * 10;
                        break;
                    case AreaKind.Dist:
                        areaRange = userSettings.AreaRange * 1000;
                        break;
                }

                // Fixed options come from CalcSettings. Only the start point, area kind, converted
                // range and direction come from the user.
                var ca3Param = new CA3Param // 到達圏流入圏CALCパラメータ第3版
                {
                    Datum = (int) CalcSettings.Datum,
                    CoordinateFormat = CalcSettings.CoordinateFormat,
                    CalcKind = (int) CalcSettings.CalcKind,
                    PolygonKind = (int) CalcSettings.PolygonKind,
                    StartPnt = startPnt,
                    Transport = (int) CalcSettings.Transport,
                    AreaKind = (int) userSettings.AreaKind,
                    AreaRange = areaRange,
                    PolygonLevel = CalcSettings.PolygonLevel,
                    DonutPolygonLevel = CalcSettings.DonutPolygonLevel,
                    AreaDirection = (int) userSettings.AreaDirection,
                    PolygonDetail = (int) CalcSettings.PolygonDetail
                };

                Pnt[] resultAreaPnts = null; // 計算結果格納ポイント配列
                DCService.NWInfo resultNwInfo = null; // 到達圏流入圏計算用道路情報
                // resultAreaPnts and resultNwInfo start null and are filled by the service through
                // ref. A nonzero status is a failure code.
                var status = dcService.CalcArea3(dcEnviron, ref ca3Param, ref resultAreaPnts, ref resultNwInfo);
                // Recorded whether or not the status is 0. The wait countdown in
                // timerCalcWait_Tick is measured from this moment.
                this.user_.UpdateLastDCTime(); // CALCのタイミングを保持

                if (status == 0)
                {
                    messageInfos.AppendLine("成功");
                }
                else
                {
                    // The failure text is fetched from the calculation service for the returned
                    // status code and put on its own line.
                    messageInfos.AppendLine(string.Format("失敗 {0}{1}", Environment.NewLine, dcService.GetDCWSMessage(dcEnviron, status)));
                }

                // Runs after both success and failure. When no points came back, WritePnts returns
                // false and the write-failure line is added.
                if (!WritePnts(userSettings.OutputFilePath, resultAreaPnts))
                {
                    messageInfos.AppendLine("ファイルの書き込みに失敗しました。");
                }
            }
            catch (System.Net.WebException exception)
            {
                // WebException is caught first so that communication failures get their own
                // heading. Anything else, including errors from reading the start point, falls to
                // the general handler below.
                messageInfos.AppendLine("通信エラーが発生しました。");
                messageInfos.AppendLine(exception.Message);
            }
            catch (Exception exception)
            {
                messageInfos.AppendLine("エラーが発生しました。");
                messageInfos.AppendLine(exception.Message);
            }

            return messageInfos.ToString();
        }

        /// <summary>
        /// 別スレッドを用いて距離計算サーバーに計算を要求します。
        /// </summary>
        /// <param name="userSettings">ユーザー設定値</param>
        /// <returns>
        ///     結果メッセージ
        /// </returns>
        private string DoWork(UserSettings userSettings)
        {
            // Starts empty so that, if the delegate never assigns it, DoWork returns an empty
            // string.
            string resultMessage = string.Empty;
            // DoCalc runs inside the delegate given to ProgressDialog.Run with the "計算中" caption.
            // The closure writes its result into resultMessage, which is returned once Run
            // returns.
            ProgressDialog.Run(() =>
            {
                resultMessage = this.DoCalc(userSettings);
            }, "計算中");
            return resultMessage;
        }

        /// <summary>
        ///     計算用道路データを取得します。
        /// </summary>
        /// <param name="user">ユーザー情報</param>
        /// <param name="adminService">DC管理サーバーのWSDL</param>
        /// <param name="adminEnviron">DC管理サーバー呼出しエンバイロ第2版</param>
        /// <returns>
        /// ユーザーが利用可能な道路ネットワークデータを取得します。
        /// </returns>
        private static DCAdmin.NWInfo[] GetNwInfos(User user, OBVILIO adminService, DCAdmin.Environ adminEnviron)
        {
            // The result is whatever GetUsableNWInfos leaves in nwInfos through ref. Null tells
            // DoCalc that road data could not be obtained.
            DCAdmin.NWInfo[] nwInfos = null;
            adminService.GetUsableNWInfos(adminEnviron, ref nwInfos);
            return nwInfos;
        }

        /// <summary>
        /// 計算用道路データのリストから指定のデータを検索して返します。
        /// </summary>
        /// <param name="nwInfos">検索対象のリスト</param>
        /// <param name="pattern">検索パターン（正規表現）</param>
        /// <returns>
        /// 指定のデータ
        /// </returns>
        private static DCAdmin.NWInfo SelectNwInfo(DCAdmin.NWInfo[] nwInfos, string pattern)
        {
            // Filters by running the regular expression on each NWID's string form, then orders by
            // NWID descending. For NWIDs 101 and 205 that both match, 205 is returned. An empty
            // match gives null.
            return nwInfos.Where(nwInfo => Regex.IsMatch(nwInfo.NWID.ToString(), pattern))
                .OrderByDescending(nwInfo => nwInfo.NWID)
                .FirstOrDefault();
        }

        /// <summary>
        /// 指定のファイルをCSVファイルとして読み込みます。
        /// </summary>
        /// <param name="path">対象ファイルのパス</param>
        /// <returns>読み込んだレコード。失敗したときはnull。</returns>
        private static CsvRecord[] ReadCsvFile(string path)
        {
            // Stays null when any exception occurs while opening or parsing, and DoCalc turns null
            // into its read-failure message.
            CsvRecord[] csvRecords = null;
            try
            {
                // The input file is decoded as Shift_JIS, the same encoding WritePnts uses for
                // output.
                using (var textReader = new StreamReader(path, Encoding.GetEncoding("shift_jis")))
                {
                    using (var csvReader = new CsvReader(textReader, false, Delimiter.Comma, QuotationMark.Double))
                    {
                        csvReader.RemoveEscapeDoubleQuotes = false;
                        // Every record in the file is returned. DoCalc requires exactly one to use
                        // as the start point.
                        csvRecords = csvReader.ReadAllRecords();
                    }
                }
            }
            catch
            {
            }

            return csvRecords;
        }

        /// <summary>
        /// 指定のファイルに座標のカンマ区切りのレコードを出力します。
        /// </summary>
        /// <param name="path">対象ファイルのパス</param>
        /// <param name="pnts">出力内容</param>
        /// <returns>
        ///   <c>true</c> 正常に書き込めたとき; それ以外の場合は<c>false</c>。
        /// </returns>
        private static bool WritePnts(string path, System.Collections.Generic.IEnumerable<Pnt> pnts)
        {
            // Any exception here, including a null sequence of points or a coordinate that
            // double.Parse cannot read, makes the method return false.
            try
            {
                // append is false, so an existing output file is replaced. Overwriting has already
                // been confirmed in ValidateSettings.
                using (var textWriter = new StreamWriter(path, false, Encoding.GetEncoding("shift_jis")))
                {
                    using (var csvWriter = new CsvWriter(textWriter))
                    {
                        foreach (var pnt in pnts)
                        {
                            // Writing stops at the first point whose longitude and latitude both
                            // parse as zero. That point and everything after it are not written.
                            if (IsEmptyPnt(pnt)) break;
                            // Each point becomes one comma-separated record of longitude then
                            // latitude, keeping the service's string values.
                            var record = new CsvRecord(Delimiter.Comma, QuotationMark.Double, null)
                            {
                                pnt.Lon,
                                pnt.Lat
                            };
                            csvWriter.WriteRecord(record);
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 座標情報が経度・緯度ともに0の値を持つか
        /// </summary>
        /// <param name="pnt">対象座標</param>
        /// <returns>
        ///   <c>true</c> 経度・緯度ともに0の値を持つとき; それ以外の場合は<c>false</c>。
        /// </returns>
        private static bool IsEmptyPnt(Pnt pnt)
        {
            // Both strings are parsed, so "0" and "0.000" both count as zero. A string that cannot
            // be parsed throws, and WritePnts turns that into false.
            var lon = double.Parse(pnt.Lon);
            var lat = double.Parse(pnt.Lat);
            return lon == 0 && lat == 0;
        }

        /// <summary>
        /// ユーザー設定値をフォームの入力項目から取得します。
        /// </summary>
        /// <returns>
        /// ユーザー設定値
        /// </returns>
        private UserSettings GetUserSettingsFromControls()
        {
            // AreaKind starts as Time and is switched to Dist only below. AreaRange truncates the
            // control's decimal Value to int.
            var setting = new UserSettings
            {
                UserID = this.textBoxUserId.Text,
                Password = this.textBoxPassword.Text,
                AdminUrl = this.textBoxAdminServerUrl.Text,
                InputFilePath = this.textBoxInputFilePath.Text,
                OutputFilePath = this.textBoxOutputFilePath.Text,
                AreaKind = AreaKind.Time,
                AreaRange = (int) this.numericUpDownAreaRange.Value,
            };

            // AreaDirection is assigned only for inflow. Otherwise it keeps the value UserSettings
            // gives it on construction.
            if (this.radioButtonInflow.Checked)
            {
                setting.AreaDirection = AreaDirection.Inflow;
            }

            if (this.radioButtonDist.Checked)
            {
                setting.AreaKind = AreaKind.Dist;
            }

            return setting;
        }

        /// <summary>
        /// ユーザー設定値をフォームの入力項目に反映します。
        /// </summary>
        /// <param name="settings">ユーザー設定値</param>
        private void ApplyUserSettingsToControls(UserSettings settings)
        {
            // The password box is not filled from the settings, so it starts empty after a load.
            this.textBoxUserId.Text = settings.UserID;
            this.textBoxAdminServerUrl.Text = settings.AdminUrl;
            this.textBoxInputFilePath.Text = settings.InputFilePath;
            this.textBoxOutputFilePath.Text = settings.OutputFilePath;

            // Only the non-default choices are set. The designer already checks Outflow and Time,
            // and checking one button in a panel unchecks the other.
            if (settings.AreaDirection == AreaDirection.Inflow)
            {
                this.radioButtonInflow.Checked = true;
            }

            if (settings.AreaKind == AreaKind.Dist)
            {
                this.radioButtonDist.Checked = true;
            }

            // NumericUpDown allows 1 to 9999 here, so a stored AreaRange outside that range makes
            // the Value setter throw.
            this.numericUpDownAreaRange.Value = settings.AreaRange;
        }

        /// <summary>
        /// エクスプローラー画面で入力ファイルを選択しパスを返します。
        /// </summary>
        /// <param name="oldPath">変更前のパス</param>
        /// <returns>
        /// 選択したファイルのパス
        /// </returns>
        private static string SelectInputFile(string oldPath)
        {
            string resultPath = null;
            using (var dialog = new OpenFileDialog())
            {
                // The previous folder and name are preselected only when the old path names an
                // existing file.
                if (File.Exists(oldPath))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(oldPath);
                    dialog.FileName = Path.GetFileName(oldPath);
                }
                dialog.Title = "入力ファイルの選択";
                dialog.Filter = "CSVファイル (*.csv)|*.csv|全てのファイル (*.*)|*.*";
                // Null on cancel. The click handler then keeps the old text.
                if (dialog.ShowDialog() == DialogResult.OK) resultPath = dialog.FileName;
            }

            return resultPath;
        }

        /// <summary>
        /// エクスプローラー画面で出力ファイルを選択しパスを返します。
        /// </summary>
        /// <param name="oldPath">変更前のパス</param>
        /// <returns>
        /// 選択したファイルのパス
        /// </returns>
        private static string SelectOutputFile(string oldPath)
        {
            string resultPath = null;
            using (var dialog = new SaveFileDialog())
            {
                // The previous folder and name are preselected only when the old path names an
                // existing file.
                if (File.Exists(oldPath))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(oldPath);
                    dialog.FileName = Path.GetFileName(oldPath);
                }
                dialog.Title = "出力ファイルの選択";
                dialog.Filter = "CSVファイル (*.csv)|*.csv|全てのファイル (*.*)|*.*";
                // Null on cancel. The click handler then keeps the old text.
                if (dialog.ShowDialog() == DialogResult.OK) resultPath = dialog.FileName;
            }

            return resultPath;
        }

        /// <summary>
        /// 指定された情報をもとに入力内容の妥当性をチェックします。
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminUrl">管理サーバーURL</param>
        /// <param name="inputFilePath">入力ファイル</param>
        /// <param name="outputFilePath">出力ファイル</param>
        /// <returns>
        /// 不正な入力項目があればそのエラーメッセージを返します。
        /// </returns>
        private static string ValidateSettings(string userID, string password, string adminUrl, string inputFilePath, string outputFilePath)
        {
            // Every field is checked and all problems are listed together, one per line, rather
            // than stopping at the first.
            var messages = new StringBuilder();

            if (string.IsNullOrEmpty(userID))
            {
                messages.AppendLine("ユーザーIDが指定されていません。");
            }

            if (string.IsNullOrEmpty(password))
            {
                messages.AppendLine("パスワードが指定されていません。");
            }

            if (string.IsNullOrEmpty(adminUrl))
            {
                messages.AppendLine("管理サーバーURLが指定されていません。");
            }

            var inputPathMessage = ValidateInputFilePath(inputFilePath);
            if (inputPathMessage != null)
            {
                messages.AppendLine(inputPathMessage);
            }

            var outputPathMessage = ValidateOutputFilePath(outputFilePath);
            if (outputPathMessage != null)
            {
                messages.AppendLine(outputPathMessage);
            }

            // The overwrite dialog appears only when every other check has passed. A No answer
            // adds a message, so the result is null only for fully valid input.
            if (messages.Length == 0)
            {
                if (ConfirmOverwrite(outputFilePath))
                {
                    return null;
                }
                else
                {
                    messages.AppendLine("指定された " + outputFilePath + " は既に存在します。");
                }
            }

            return messages.ToString();
        }

        /// <summary>
        /// 入力する座標情報のCSVファイルのパスが妥当かどうか判定します。
        /// </summary>
        /// <param name="path">座標情報ファイルのパス</param>
        /// <returns>
        /// 座標情報のCSVファイルのパスが妥当でないときはそのエラーメッセージを返します。
        /// 妥当であるときはnullを返します。
        /// </returns>
        private static string ValidateInputFilePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return "入力ファイルが指定されていません。";
            }

            try
            {
                if (!File.Exists(path))
                {
                    return "指定された " + path + " が存在しません。";
                }
            }
            catch
            {
                return "入力ファイルのパスが不正です。";
            }

            return null;
        }

        /// <summary>
        /// 出力する座標情報のCSVファイルのパスが妥当かどうか判定します。
        /// </summary>
        /// <param name="path">座標情報ファイルのパス</param>
        /// <returns>
        /// 座標情報のCSVファイルのパスが妥当でないときはそのエラーメッセージを返します。
        /// 妥当であるときはnullを返します。
        /// </returns>
        private static string ValidateOutputFilePath(string path)
        {
            // Checks only that the target folder exists. An existing file is handled later by
            // ConfirmOverwrite.
            if (string.IsNullOrEmpty(path))
            {
                return "出力ファイルが指定されていません。";
            }

            try
            {
                // A bare file name such as "out.csv" has an empty directory part and is rejected
                // by the next check. A path that Path cannot handle lands in the catch.
                var dir = Path.GetDirectoryName(path);
                if (string.IsNullOrEmpty(dir))
                {
                    return "指定されたフォルダが存在しません。";
                }

                if (!Directory.Exists(dir))
                {
                    return "指定された " + dir + " が存在しません。";
                }
            }
            catch
            {
                return "出力ファイルのパスが不正です。";
            }

            return null;
        }

        /// <summary>
        /// 指定のパスを上書きしてよいか確認ダイアログを開いて確認します。
        /// </summary>
        /// <param name="path">対象パス</param>
        /// <returns>
        ///   <c>true</c> ファイルが存在しないか、ダイアログでyesが選択されたとき; それ以外の場合は<c>false</c>。
        /// </returns>
        private static bool ConfirmOverwrite(string path)
        {
            // The dialog is shown only when the file exists, and Button2 makes No the default
            // answer.
            if (File.Exists(path) &&
                MessageBox.Show(
                    path + " は既に存在しています。" + Environment.NewLine + "上書きしてよろしいですか？",
                    "上書き確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 待機中の時間を設定します。
        /// </summary>
        /// <param name="waitingSeconds">再計算可能までの残り秒数</param>
        private void UpdateWaitingTime(int waitingSeconds)
        {
            // Builds the countdown text and both enabled flags from one signed number of seconds.
            var message = string.Empty;
            if (waitingSeconds > 0)
            {
                // The 00 format pads to two digits, so 7 shows "07" and 120 shows "120".
                message = $"再計算可能まで {waitingSeconds:00} 秒";
            }

            this.labelCountDown.Text = message;
            // Zero or less ends the wait: the Calc button is enabled and the 1000 ms timer stops.
            // A positive value keeps the timer ticking.
            this.buttonCalc.Enabled = waitingSeconds <= 0;
            this.timerCalcWait.Enabled = waitingSeconds > 0;
        }

        /// <summary>
        /// フォームのロードイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Load returns null when no saved settings can be used. The admin URL box then gets
            // the default, and the designer values stay.
            this.userSettings_ = UserSettings.Load(UserSettings.SettingFilePath);
            if (this.userSettings_ == null)
            {
                this.userSettings_ = new UserSettings();
                this.textBoxAdminServerUrl.Text = CalcSettings.DefaultAdminUrl;
            }
            else
            {
                this.ApplyUserSettingsToControls(this.userSettings_);
            }
        }

        /// <summary>
        /// フォームが閉じられた後のイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The current form values replace userSettings_ before saving. Any exception from Save
            // is swallowed, so closing cannot fail because of it.
            this.userSettings_ = this.GetUserSettingsFromControls();
            try
            {
                this.userSettings_.Save(UserSettings.SettingFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 管理サーバーURL既定値ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void buttonResetUrl_Click(object sender, EventArgs e)
        {
            this.textBoxAdminServerUrl.Text = CalcSettings.DefaultAdminUrl;
        }

        /// <summary>
        /// 入力ファイル参照ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void buttonSelectInputFile_Click(object sender, EventArgs e)
        {
            // Keeps the current text when the dialog is cancelled, because SelectInputFile returns
            // null then.
            var path = SelectInputFile(this.textBoxInputFilePath.Text) ?? this.textBoxInputFilePath.Text;
            this.textBoxInputFilePath.Text = path;
        }

        /// <summary>
        /// 出力ファイル参照ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void buttonSelectOutputFile_Click(object sender, EventArgs e)
        {
            // Keeps the current text when the dialog is cancelled, because SelectOutputFile
            // returns null then.
            var path = SelectOutputFile(this.textBoxOutputFilePath.Text) ?? this.textBoxOutputFilePath.Text;
            this.textBoxOutputFilePath.Text = path;
        }

        /// <summary>
        /// 切り替え対象ラジオボタンのCheckedChangedイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void radioButtonTime_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Time button is wired. Both buttons share panelAreaRange, so checking Dist
            // unchecks Time and raises this event too.
            this.labelAreaKind.Text = this.radioButtonTime.Checked ? "分" : "km";
        }

        /// <summary>
        /// 範囲数値テキストが変更された時のイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void numericUpDownAreaRange_TextChanged(object sender, EventArgs e)
        {
            // When the user clears the box, the text is reset to the current Value so an empty
            // field is not left on screen.
            if (this.numericUpDownAreaRange.Text == string.Empty)
            {
                this.numericUpDownAreaRange.Text = this.numericUpDownAreaRange.Value.ToString();
            }
        }

        /// <summary>
        /// 計算ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void buttonCalc_Click(object sender, EventArgs e)
        {
            this.userSettings_ = this.GetUserSettingsFromControls();

            var validationMessage = ValidateSettings(
                this.userSettings_.UserID,
                this.userSettings_.Password,
                this.userSettings_.AdminUrl,
                this.userSettings_.InputFilePath,
                this.userSettings_.OutputFilePath);

            // Null means every check passed and overwriting was confirmed. On failure the button
            // stays enabled and the timer does not start.
            if (validationMessage != null)
            {
                this.textBoxResults.Text = validationMessage;
                return;
            }
            else
            {
                this.textBoxResults.Text = "計算中...";
                this.buttonCalc.Enabled = false;
            }

            CalcSettings.UseSsl = this.userSettings_.AdminUrl.StartsWith("https");
            // A fresh User is created on every click, so UserInfo is empty until DoCalc fetches
            // it.
            this.user_ = new User(this.userSettings_.UserID, this.userSettings_.Password, this.userSettings_.AdminUrl, CalcSettings.UseSsl);

            // DoWork returns only once DoCalc has produced its message, which replaces the
            // "計算中..." text.
            this.textBoxResults.Text = this.DoWork(this.userSettings_);

            // Only the timer re-enables the Calc button. Its first tick, one interval later,
            // computes the remaining wait or ends it.
            this.timerCalcWait.Start();
        }

        /// <summary>
        /// 終了ボタンのClickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ユーザーズガイドを開くリンクのLinkClickedイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void linkLabelManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from opening the guide is swallowed, so a missing file leaves the
                // form unchanged.
                Process.Start(UserSettings.UsersGuideFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// CALCタイマーのTickイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void timerCalcWait_Tick(object sender, EventArgs e)
        {
            // UserInfo is null when DoCalc stopped before fetching it. There is then no interval
            // to wait for, and -1 re-enables the button and stops the timer.
            if (this.user_.UserInfo == null)
            {
                this.UpdateWaitingTime(-1);
                return;
            }

            // Elapsed seconds since the last calculation, with the fraction cut off. For a
            // CalcInterval of 30 and 12.8 seconds elapsed, 12 is used and 18 is shown.
            var currentWaitingSeconds = (int) (DateTime.Now - this.user_.LastDCTime).TotalSeconds;
            var waitingSeconds = this.user_.UserInfo.CalcInterval - currentWaitingSeconds;
            this.UpdateWaitingTime(waitingSeconds);
        }
    }
}
