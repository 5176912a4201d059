/*
 * Drives the program start and the licence check through dialogs answered by Ui.Answer, which
 * returns each shown message as two parts joined by '|'. Every test begins and ends without
 * status\license.ini, since xUnit builds a new instance per test and calls Dispose after it, and
 * the constructor calls Dispose too. The last test also breaks and restores resource files in the
 * dat folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zenvoVik.Header;
using zenvoVik.Library_Quasatia.LicenseAuth;
using zenvoVik.Source;

namespace zenvoVik.Tests
{
    /// <summary>
    /// The start, the licence gate (with the stand-in protector helper, which refuses every key) and
    /// the resource-file check.
    /// </summary>
    public class LicenceTests : IDisposable
    {
        /// <summary>
        /// The licence prompt's entry; its text part is empty.
        /// </summary>
        private const string Prompt = "ライセンス登録|";
        private const string Invalid = "ライセンス関連|ライセンスが無効です。";
        private static readonly string LicenseIni = Path.Combine(Common.CurrentDirectory, @"status\license.ini");

        public LicenceTests() { Dispose(); }

        public void Dispose()
        {
            if (File.Exists(LicenseIni)) File.Delete(LicenseIni);
        }

        private static void RunMain()
        {
            // Main is not public, so it is found and invoked by reflection.
            typeof(MainForm).Assembly.GetType("zenvoVik.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        // Types the key into the licence prompt and presses OK.
        private static Action<Form> TypeKey(string key)
        {
            return form =>
            {
                Ui.Find<TextBox>(form, "textBoxLicense").Text = key;
                Ui.Find<Button>(form, "buttonOK").PerformClick();
            };
        }

        private static bool Auth()
        {
            // Runs the licence check with the product, prefecture code and year-month read through
            // CeTooLsA3VersionIniManager.
            var version = new CeTooLsA3VersionIniManager();
            return new CTechnosToolsLicenseAuth().Auth(version.GetProductID(), version.GetPrefCode(), version.GetYearMonth());
        }

        [Fact]
        public void StartAsksForTheLicenceAndCancelledOpensNoMainWindowAndWritesNothing()
        {
            string prompt = null;
            // Main windows already open are counted, so the check after the run looks only for new
            // ones.
            int mainForms = Application.OpenForms.OfType<MainForm>().Count();
            List<string> shown = Ui.Answer(RunMain, form =>
            {
                prompt = Ui.Find<Label>(form, "labelPrompt").Text;
                Ui.Find<Button>(form, "buttonCancel").PerformClick();
            });

            Assert.Equal(new[] { Prompt }, shown);
            Assert.StartsWith("zenvoVikの", prompt);
            Assert.Equal(mainForms, Application.OpenForms.OfType<MainForm>().Count());
            Assert.False(File.Exists(LicenseIni));
        }

        [Fact]
        public void SecondStartOnlyShowsItsMessage()
        {
            // the product name as the program sees it names the mutex
            string product = Ui.Product;
            using (var held = new ManualResetEvent(false))
            using (var release = new ManualResetEvent(false))
            {
                // A separate thread holds the named mutex because a Mutex must be released by the
                // thread that took it; held signals that it is owned, and release lets it go after
                // the asserts.
                var first = new Thread(() =>
                {
                    using (var mutex = new Mutex(false, product))
                    {
                        mutex.WaitOne();
                        held.Set();
                        release.WaitOne();
                        mutex.ReleaseMutex();
                    }
                });
                first.Start();
                held.WaitOne();
                try
                {
                    // With the mutex taken, Main shows only the already-running message, as a
                    // single entry.
                    string shown = Ui.Answer(RunMain).Single();
                    Assert.StartsWith(product + "|現在起動している", shown);
                    Assert.EndsWith("を終了してください。", shown);
                }
                finally
                {
                    release.Set();
                    first.Join();
                }
            }
        }

        [Fact]
        public void WithoutALicenceFileTheTypedKeyIsStoredAndRefused()
        {
            bool result = true;
            List<string> shown = Ui.Answer(() => result = Auth(), TypeKey("ABCDE12345"));

            // The refused key is still written to the licence file.
            Assert.False(result);
            Assert.Equal(new[] { Prompt, Invalid }, shown);
            Assert.Equal("ABCDE12345", new Library_Quasatia.IniFiles.CMemIniFile(LicenseIni).ReadString("23", "202412", ""));
        }

        [Fact]
        public void AStoredKeyIsCheckedFirstAndTheUserAskedOnceMore()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LicenseIni));
            // A stored key is tested before prompting, so the list starts with its refusal and the
            // not-registered message, then the prompt and the refusal of the typed key, which
            // replaces the stored one.
            File.WriteAllText(LicenseIni, "[23]\r\n202412=OLDKEY0001\r\n");

            bool result = true;
            List<string> shown = Ui.Answer(() => result = Auth(), TypeKey("NEWKEY0002"));

            Assert.False(result);
            Assert.Equal(new[] { Invalid, "ライセンス関連|ライセンスが登録されていないか、一致しません。\r\nライセンスを登録してください。", Prompt, Invalid }, shown);
            Assert.Equal("NEWKEY0002", new Library_Quasatia.IniFiles.CMemIniFile(LicenseIni).ReadString("23", "202412", ""));
        }

        [Fact]
        public void ResourceCheckNamesAFileOfAnotherPrefectureOrMissingAndTheMainWindowCloses()
        {
            // With the shipped files in place, the resource check names no file.
            Assert.Empty(new CResourceLicenseAuth().Auth());

            string dat = Path.Combine(Common.CurrentDirectory, "dat");
            string driver = Path.Combine(dat, "DR01.dat");
            string[] lines = File.ReadAllLines(driver);
            // DS22.dat is moved out and DR01.dat's first line replaced; the check then reports
            // DR01.dat by name and the missing file as an empty entry.
            File.Move(Path.Combine(dat, "DS22.dat"), Path.Combine(dat, "moved"));
            try
            {
                File.WriteAllLines(driver, new[] { "24202412" }.Concat(lines.Skip(1)), System.Text.Encoding.Unicode);
                Assert.Equal(new[] { "DR01.dat", "" }, new CResourceLicenseAuth().Auth());

                var shown = new List<string>();
                MainForm form = Ui.ShowMainForm(shown);
                // The main window shows only the named file and closes itself.
                Assert.Equal(new[] { Ui.Product + "|次のリソースファイルを認証できませんでした。\r\n\r\nDR01.dat\r\n" }, shown);
                Assert.True(form.IsDisposed);
            }
            finally
            {
                // The finally block restores both files so later tests see the shipped data.
                File.WriteAllLines(driver, lines, System.Text.Encoding.Unicode);
                File.Move(Path.Combine(dat, "moved"), Path.Combine(dat, "DS22.dat"));
            }
        }
    }
}
