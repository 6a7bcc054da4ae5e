/*
 * Drives the register and about windows and the trial count against the real current-user
 * registry, reading the windows' private controls by reflection. Every test starts with the
 * program's key deleted and FrmRegister.State set to true, and deletes the key again at the end.
 * The tests share that key and a static field, so they must run one at a time, which the assembly
 * attribute enforces.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using HardwareInfo;
using J.Common;
using JRename;
using JRename.Common;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// Each test starts from a registry without the program's key, so the copy is unregistered.
    /// </summary>
    public class FormsTests : IDisposable
    {
        public FormsTests()
        {
            // Passing false lets the delete pass quietly when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(AppHelper.REG_PATH_FULL, false);
            // State is static, so a value left by an earlier test would otherwise carry over.
            FrmRegister.State = true;
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(AppHelper.REG_PATH_FULL, false);
        }

        private static T Field<T>(Form form, string name)
        {
            // Throws a null reference if the form has no private instance field of that name, so
            // names must match the forms' control fields exactly.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void RegisterWindowShowsMachineCodeAndTrialDays()
        {
            // The register window is expected to show this stored day count in its label.
            RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME, 5);
            using (var form = new FrmRegister())
            {
                form.Show();
                Assert.Equal(new LicenseCodeGenerator().BuildCombinedId(), Field<TextBox>(form, "txtComputerId").Text);
                Assert.Equal("试用中！已运行5天，免费试用期" + AppHelper.MAX_USE_TIME + "天！", Field<Label>(form, "lbRegState").Text);
                Assert.True(Field<TextBox>(form, "txtRegisterKey").Enabled);
                Assert.True(Field<Button>(form, "btnRegister").Enabled);
            }
        }

        [Theory]
        [InlineData("WRONG-KEY")]
        [InlineData("   ")]
        public void RegisterButtonRefusesWrongOrEmptyKey(string key)
        {
            RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME, 1);
            using (var form = new FrmRegister())
            {
                form.Show();
                Field<TextBox>(form, "txtRegisterKey").Text = key;
                int boxes = 0;
                // If the click opens a modal window, PerformClick waits for it, and the timer
                // ticks inside that window's message loop, finds it by title, closes it and counts
                // it.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.Text == "提示信息")
                        {
                            boxes++;
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                Field<Button>(form, "btnRegister").PerformClick();
                timer.Stop();
                // One prompt, no key written and the window still open together mean the attempt
                // was refused without closing the form.
                Assert.Equal(1, boxes);
                Assert.Null(RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_KEY));
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ClosingRegisterWindowAfterTrialExitsApplication()
        {
            RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME, 41);
            // With the trial over, closing the register window should end the application; the
            // about window's disposal shows that every form was closed.
            FrmRegister.State = false;
            var about = new FrmAbout();
            about.Show();
            var form = new FrmRegister();
            form.Show();
            form.Close();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void AboutWindowOpensWithPicturesAndIcon()
        {
            using (var form = new FrmAbout())
            {
                form.Show();
                Assert.NotNull(Field<PictureBox>(form, "pictureBox平台").Image);
                Assert.NotNull(Field<PictureBox>(form, "pictureBox版权").Image);
                Assert.NotNull(form.Icon);
            }
        }

        [Fact]
        public void RecordUseTimeCountsDaysFromFirstStart()
        {
            Assert.True(Program.RecordUseTime());
            Assert.Equal(1, RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME));

            // Moving the first start back 40 days makes the count 40 + 1 = 41, past the 30-day
            // limit.
            RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_FIRST_TIME,
                DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Assert.False(Program.RecordUseTime());
            Assert.Equal(41, RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME));
        }
    }
}
