/*
 * xUnit tests that open MainForm, fill its controls by name, click its buttons and read its
 * results text, pumping Windows messages by hand. Each test gets its own temporary folder for CSV
 * files and starts and ends with the saved user settings file deleted, and parallel runs are
 * turned off because every test shares that one file. Calculation tests write a Shift JIS input
 * CSV, point the form at a local admin server and check each output point by its great-circle
 * distance from the start. Dialogs that a click opens are answered by a timer that presses the
 * button whose text matches the wanted answer.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Act.Dcws;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DcwsSampleCalcArea.Tests
{
    /// <summary>
    /// Drives MainForm as a user does: controls found by name, buttons clicked. The calculation
    /// tests need the server stand-in running on this machine, started by tests/run.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private const string AdminUrl = "http://127.0.0.1/dcadmin/admin.asmx";
        private const string UserId = "sample";
        /// <summary>
        /// The wrong-password case in CalcReportsEachFailure only fails if this is the password the
        /// local admin server accepts.
        /// </summary>
        private const string Password = "sample";
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own random folder
        /// under the temp path.
        /// </summary>
        private readonly string dir_ = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(this.dir_);
            // Removing any saved settings first makes each form open with its defaults, which
            // StartShowsTheDefaultAdminUrl and the missing-field checks depend on.
            File.Delete(UserSettings.SettingFilePath);
        }

        public void Dispose()
        {
            // Removed recursively with the CSV files the test wrote; the settings file is deleted
            // again because clicking buttonExit saves it.
            Directory.Delete(this.dir_, true);
            File.Delete(UserSettings.SettingFilePath);
        }

        private static MainForm Open()
        {
            var form = new MainForm();
            form.Show();
            // Show returns at once instead of blocking as ShowDialog would; DoEvents then handles
            // the messages it queued so the form has settled before controls are read.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches nested containers too, and Single throws when the name matches no control or
        /// more than one, so a renamed control fails the test at once.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control => (T) form.Controls.Find(name, true).Single();

        private static string Text(Form form, string name) => Get<Control>(form, name).Text;

        /// <summary>
        /// PerformClick raises Click synchronously, so the handler, and any modal dialog it opens,
        /// finishes before this returns.
        /// </summary>
        private static void Click(Form form, string name) => Get<Button>(form, name).PerformClick();

        /// <summary>
        /// Keeps the UI thread handling messages, so timers and queued work can run, until done
        /// returns true or the limit passes; it does not say which, so callers assert afterwards.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int seconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning the CPU between message checks.
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers each dialog that opens from now on with its button for the answer (Mono names
        /// them in English).
        /// </summary>
        private static IDisposable AnswerDialogs(DialogResult answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal
            // dialog's message loop runs inside a click.
            var timer = new System.Windows.Forms.Timer {Interval = 300};
            timer.Tick += (sender, e) =>
            {
                // ToList copies the open forms first, because clicking a button can close a dialog
                // and change Application.OpenForms during the loop.
                foreach (var dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only buttons placed directly on each form are searched, matched on text such
                    // as No or Cancel from DialogResult.ToString; a form without such a button is
                    // left alone.
                    dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString())?.PerformClick();
                }
            };
            timer.Start();
            // Disposing the returned timer stops it, which ends the answering, so callers scope it
            // with using.
            return timer;
        }

        /// <summary>
        /// Fills the form for a calculation from a CSV holding the given lines, and clicks 計算.
        /// </summary>
        private string Calc(MainForm form, string[] lines, string password = Password, string adminUrl = AdminUrl)
        {
            var input = Path.Combine(this.dir_, "入力.csv");
            var output = Path.Combine(this.dir_, "出力.csv");
            // Each line is, by how the tests use them, an id, a name, then longitude and latitude
            // in degrees, as in 1,a,139.7,35.6.
            File.WriteAllLines(input, lines, ShiftJis);
            // A failed calculation leaves an empty output file, which would ask to be overwritten.
            File.Delete(output);
            Get<TextBox>(form, "textBoxUserId").Text = UserId;
            Get<TextBox>(form, "textBoxPassword").Text = password;
            Get<TextBox>(form, "textBoxAdminServerUrl").Text = adminUrl;
            Get<TextBox>(form, "textBoxInputFilePath").Text = input;
            Get<TextBox>(form, "textBoxOutputFilePath").Text = output;
            Click(form, "buttonCalc");
            // Read straight after the click, so this relies on the click handler returning only
            // once the calculation has ended.
            return Text(form, "textBoxResults");
        }

        /// <summary>
        /// The great-circle distance in metres from the start to each point of the output file.
        /// </summary>
        private double[] DistancesFrom(double lon, double lat)
        {
            return File.ReadAllLines(Path.Combine(this.dir_, "出力.csv"), ShiftJis).Select(line =>
            {
                // values[0] is the longitude and values[1] the latitude of one output point, both
                // turned from degrees into radians.
                var values = line.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture) * Math.PI / 180).ToArray();
                double lat1 = lat * Math.PI / 180, lon1 = lon * Math.PI / 180;
                // Haversine: for a point 5000 m due north, the latitude step is 5000 / 6371000 ≈
                // 7.848e-4 rad, a = sin²(3.924e-4) ≈ 1.54e-7, and 2 × 6371000 × asin(√a) gives
                // back 5000, using the same Earth radius as the local CalcService.
                var a = Math.Pow(Math.Sin((values[1] - lat1) / 2), 2) +
                        Math.Cos(lat1) * Math.Cos(values[1]) * Math.Pow(Math.Sin((values[0] - lon1) / 2), 2);
                return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
            }).ToArray();
        }

        [Fact]
        public void StartShowsTheDefaultAdminUrl()
        {
            using (var form = Open())
            {
                // With no settings file, the box shows the application-setting default, which this
                // test expects to be this example address.
                Assert.Equal("http://calcservice.example/dcadmin/admin.asmx", Text(form, "textBoxAdminServerUrl"));
            }
        }

        [Fact]
        public void CalcChecksTheFieldsBeforeCallingAnyServer()
        {
            using (var form = Open())
            {
                // Only the URL needs clearing, since the other boxes start empty with no settings
                // file; all five missing-field messages then appear, in this order, one per line.
                Get<TextBox>(form, "textBoxAdminServerUrl").Text = "";
                Click(form, "buttonCalc");
                Assert.Equal(
                    "ユーザーIDが指定されていません。\nパスワードが指定されていません。\n管理サーバーURLが指定されていません。\n" +
                    "入力ファイルが指定されていません。\n出力ファイルが指定されていません。\n",
                    Text(form, "textBoxResults").Replace(Environment.NewLine, "\n"));

                var missingInput = Path.Combine(this.dir_, "none.csv");
                var missingDir = Path.Combine(this.dir_, "none");
                Get<TextBox>(form, "textBoxInputFilePath").Text = missingInput;
                // An output path inside a missing folder is reported by that folder, not by the
                // file name.
                Get<TextBox>(form, "textBoxOutputFilePath").Text = Path.Combine(missingDir, "out.csv");
                Click(form, "buttonCalc");
                Assert.Contains("指定された " + missingInput + " が存在しません。", Text(form, "textBoxResults"));
                Assert.Contains("指定された " + missingDir + " が存在しません。", Text(form, "textBoxResults"));
                // Failed checks leave the button enabled, unlike a successful calculation, which
                // disables it for the user's interval.
                Assert.True(Get<Button>(form, "buttonCalc").Enabled);

                var existing = Path.Combine(this.dir_, "out.csv");
                File.WriteAllText(existing, "kept");
                Get<TextBox>(form, "textBoxUserId").Text = UserId;
                Get<TextBox>(form, "textBoxPassword").Text = Password;
                Get<TextBox>(form, "textBoxAdminServerUrl").Text = AdminUrl;
                Get<TextBox>(form, "textBoxInputFilePath").Text = existing;
                // Input and output name the same existing file, so the form asks whether to
                // overwrite; answering No must stop the run and leave the file as it was.
                Get<TextBox>(form, "textBoxOutputFilePath").Text = existing;
                using (AnswerDialogs(DialogResult.No))
                {
                    Click(form, "buttonCalc");
                }

                Assert.Contains("指定された " + existing + " は既に存在します。", Text(form, "textBoxResults"));
                Assert.Equal("kept", File.ReadAllText(existing));
            }
        }

        [Fact]
        public void CalcByDistanceWritesTheAreaAroundTheStartPoint()
        {
            using (var form = Open())
            {
                Get<RadioButton>(form, "radioButtonDist").Checked = true;
                Get<NumericUpDown>(form, "numericUpDownAreaRange").Value = 5;
                // Distance mode with 5 means 5 km; the quoted start name holds a comma, which must
                // not shift the coordinates into the wrong columns.
                var results = this.Calc(form, new[] {"1,\"東京駅,丸の内\",139.767125,35.681236"});

                Assert.Contains("計算用道路データ: 全国道路データ 第2版", results);
                // The calculation server is shown as its service URL followed by host and port in
                // parentheses.
                Assert.Contains("距離計算サーバー: http://127.0.0.1/dcws/dcservice.asmx(127.0.0.1:80)", results);
                Assert.Contains("成功", results);
                var distances = this.DistancesFrom(139.767125, 35.681236);
                // 36 points, as many as the local CalcService's PointCount, each within 10 m of
                // 5000 m from the start.
                Assert.Equal(36, distances.Length);
                Assert.All(distances, d => Assert.InRange(d, 4990, 5010));
            }
        }

        [Fact]
        public void CalcReportsEachFailure()
        {
            // Each case changes one thing from a working calculation: the password, a second start
            // point, a longitude that is not a number, an empty input file, and an admin URL path
            // with no service behind it.
            var cases = new[]
            {
                (Password: "wrong", AdminUrl, Lines: new[] {"1,a,139.7,35.6"}, Message: "ユーザー情報の取得に失敗しました。"),
                (Password, AdminUrl, Lines: new[] {"1,a,139.7,35.6", "2,b,139.8,35.7"}, Message: "スタート地点は1地点のみ指定可能です。"),
                (Password, AdminUrl, Lines: new[] {"1,a,東,35.6"}, Message: "失敗 " + Environment.NewLine + "スタート地点の座標が不正です。"),
                (Password, AdminUrl, Lines: new string[0], Message: "エラーが発生しました。"),
                (Password, AdminUrl: "http://127.0.0.1/none/admin.asmx", Lines: new[] {"1,a,139.7,35.6"}, Message: "通信エラーが発生しました。"),
            };
            foreach (var c in cases)
            {
                // A new form for each case, so no case starts from the state another left behind.
                using (var form = Open())
                {
                    Assert.Contains(c.Message, this.Calc(form, c.Lines, c.Password, c.AdminUrl));
                }
            }
        }

        [Fact]
        public void CalcWaitsTheUsersIntervalBeforeTheNext()
        {
            using (var form = Open())
            {
                Get<RadioButton>(form, "radioButtonInflow").Checked = true;
                // Inflow in the default time mode; at 40000 / 3600 ≈ 11.11 m/s, 3 minutes or 180
                // seconds covers 2000 m, the centre of the range checked below.
                Get<NumericUpDown>(form, "numericUpDownAreaRange").Value = 3;
                Assert.Contains("成功", this.Calc(form, new[] {"1,a,139.7,35.6"}));
                // 3 minutes at the stand-in's 40 km/h.
                Assert.All(this.DistancesFrom(139.7, 35.6), d => Assert.InRange(d, 1990, 2010));

                var button = Get<Button>(form, "buttonCalc");
                // Right after a success the button stays disabled until the user's calculation
                // interval has passed.
                Assert.False(button.Enabled);
                // Waits up to 5 seconds for the countdown to fall below ten seconds, then checks
                // that it still counts (01 to 09) with the button still off.
                PumpUntil(() => Text(form, "labelCountDown").StartsWith("再計算可能まで 0"), 5);
                Assert.Matches("^再計算可能まで 0[1-9] 秒$", Text(form, "labelCountDown"));
                Assert.False(button.Enabled);
                // Then up to 15 more seconds for the interval to end, after which the countdown
                // label is cleared.
                PumpUntil(() => button.Enabled, 15);
                Assert.True(button.Enabled);
                Assert.Equal("", Text(form, "labelCountDown"));
            }
        }

        [Fact]
        public void SettingsAreSavedOnExitAndShownAgainButThePassword()
        {
            using (var form = Open())
            {
                // Each setting is changed here so the reopened form can show that it came back
                // from the saved file.
                Get<TextBox>(form, "textBoxUserId").Text = "user";
                Get<TextBox>(form, "textBoxPassword").Text = "secret";
                Get<TextBox>(form, "textBoxAdminServerUrl").Text = AdminUrl;
                Get<TextBox>(form, "textBoxInputFilePath").Text = "/in.csv";
                Get<TextBox>(form, "textBoxOutputFilePath").Text = "/out.csv";
                Get<RadioButton>(form, "radioButtonInflow").Checked = true;
                Get<RadioButton>(form, "radioButtonDist").Checked = true;
                Get<NumericUpDown>(form, "numericUpDownAreaRange").Value = 7;
                // Exit is what writes the settings file checked below; the password typed here
                // must not come back.
                Click(form, "buttonExit");
            }

            Assert.True(File.Exists(UserSettings.SettingFilePath));
            using (var form = Open())
            {
                Assert.Equal("user", Text(form, "textBoxUserId"));
                Assert.Equal("", Text(form, "textBoxPassword"));
                Assert.Equal(AdminUrl, Text(form, "textBoxAdminServerUrl"));
                Assert.Equal("/in.csv", Text(form, "textBoxInputFilePath"));
                Assert.Equal("/out.csv", Text(form, "textBoxOutputFilePath"));
                Assert.True(Get<RadioButton>(form, "radioButtonInflow").Checked);
                Assert.True(Get<RadioButton>(form, "radioButtonDist").Checked);
                Assert.Equal(7, Get<NumericUpDown>(form, "numericUpDownAreaRange").Value);
            }
        }

        [Fact]
        public void ResetPutsTheDefaultAdminUrlBack()
        {
            using (var form = Open())
            {
                Get<TextBox>(form, "textBoxAdminServerUrl").Text = AdminUrl;
                // Reset restores CalcSettings.DefaultAdminUrl, the application setting that also
                // gives the admin proxy its starting Url.
                Click(form, "buttonResetUrl");
                Assert.Equal(CalcSettings.DefaultAdminUrl, Text(form, "textBoxAdminServerUrl"));
            }
        }

        [Fact]
        public void RangeKindSetsTheUnitAndAnEmptiedRangeShowsItsValue()
        {
            using (var form = Open())
            {
                Get<RadioButton>(form, "radioButtonDist").Checked = true;
                // The unit label follows the range kind: km for distance and 分 for time.
                Assert.Equal("km", Text(form, "labelAreaKind"));
                Get<RadioButton>(form, "radioButtonTime").Checked = true;
                Assert.Equal("分", Text(form, "labelAreaKind"));

                var range = Get<NumericUpDown>(form, "numericUpDownAreaRange");
                // The form puts the current value back into the emptied box, 60 on a fresh form.
                range.Text = "";
                Assert.Equal("60", range.Text);
            }
        }

        [Fact]
        public void CancelledFileDialogsKeepThePaths()
        {
            // The timer cancels each file dialog as it opens, so each click returns and the text
            // box must keep its path.
            using (var form = Open())
            using (AnswerDialogs(DialogResult.Cancel))
            {
                foreach (var name in new[] {"InputFilePath", "OutputFilePath"})
                {
                    Get<TextBox>(form, "textBox" + name).Text = "/kept.csv";
                    // Gives buttonSelectInputFile and buttonSelectOutputFile, the text box names
                    // with Path removed.
                    Click(form, "buttonSelect" + name.Replace("Path", ""));
                    Assert.Equal("/kept.csv", Text(form, "textBox" + name));
                }
            }
        }

        [Fact]
        public void TheUsersGuideLiesNextToTheExecutable()
        {
            // CodeBase, since xunit runs a shadow copy of the assembly.
            var exeDir = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            // Only the guide's file name is taken from UsersGuideFilePath; it is looked for beside
            // MainForm's assembly, whatever folder that path itself names.
            Assert.True(File.Exists(Path.Combine(exeDir, Path.GetFileName(UserSettings.UsersGuideFilePath))));
        }
    }
}
