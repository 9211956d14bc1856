/*
 * Checks that the settings type round-trips through SaveSetting and the file-taking constructor,
 * and that failed loads and saves report false without changing values. It also checks that the
 * shared Variable.GlobalSettings starts from defaults when no settings file exists. Each test
 * instance gets its own random folder under the system temp path, which Dispose deletes.
 */
using System;
using System.IO;
using QQGroup.AppObject;
using Xunit;

namespace QQGroup.AppObject.Tests
{
    public class TGlobalSettingsTests : IDisposable
    {
        private readonly string TempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(TempDir))
            {
                Directory.Delete(TempDir, true);
            }
        }

        [Fact]
        public void SavedSettingsLoadBackThroughConstructor()
        {
            // The Data folder is never created here, so the test expects SaveSetting to create
            // missing directories.
            string fileName = Path.Combine(TempDir, "Data", "Setting.cfg");
            Variable.TGlobalSettings settings = new Variable.TGlobalSettings();
            settings.LoginUsername = "12345";
            settings.QQ_Text_Format = "{QQ}";
            settings.QQ_Excel_Include_Age = false;

            Assert.True(settings.SaveSetting(fileName));

            Variable.TGlobalSettings loaded = new Variable.TGlobalSettings(fileName);
            Assert.Equal("12345", loaded.LoginUsername);
            Assert.Equal("{QQ}", loaded.QQ_Text_Format);
            Assert.False(loaded.QQ_Excel_Include_Age);
            // QQ_Excel_Include_Auth was never set, so this checks that an unset field comes back
            // at its default.
            Assert.True(loaded.QQ_Excel_Include_Auth);
        }

        [Fact]
        public void LoadSettingFromMissingOrInvalidFileKeepsValues()
        {
            Directory.CreateDirectory(TempDir);
            string invalidFile = Path.Combine(TempDir, "Setting.cfg");
            File.WriteAllText(invalidFile, "not settings xml");
            Variable.TGlobalSettings settings = new Variable.TGlobalSettings();
            settings.LoginUsername = "12345";
            settings.QQ_Excel_AddHeader = false;

            // Both calls must fail and leave the earlier assignments intact.
            Assert.False(settings.LoadSetting(Path.Combine(TempDir, "Missing.cfg")));
            Assert.False(settings.LoadSetting(invalidFile));
            Assert.Equal("12345", settings.LoginUsername);
            Assert.False(settings.QQ_Excel_AddHeader);
        }

        [Fact]
        public void SaveSettingReturnsFalseWhenFileCannotBeWritten()
        {
            // A folder with the file's name makes the path unwritable as a file.
            Directory.CreateDirectory(Path.Combine(TempDir, "Setting.cfg"));

            Assert.False(new Variable.TGlobalSettings().SaveSetting(Path.Combine(TempDir, "Setting.cfg")));
        }

        [Fact]
        public void GlobalSettingsHoldDefaultsWithoutSettingFile()
        {
            // Depends on there being no Setting.cfg under Variable.DataDir in the test
            // environment.
            Assert.False(File.Exists(Variable.DataDir + "Setting.cfg"));
            Assert.Equal("", Variable.GlobalSettings.LoginUsername);
            Assert.True(Variable.GlobalSettings.QQ_Excel_AddHeader);
        }
    }
}
