/*
 * Starts the program. When the stored registration code matches the one built for this machine,
 * only the about window runs; otherwise the trial days are recorded and the register window runs
 * first. RecordUseTime keeps the first start date and a day count under the program's registry
 * key, and its answer reaches the register window through FrmRegister.State.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using JRename.Common;
using J.Common;
using HardwareInfo;

namespace JRename
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var key = RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_KEY);
            if (key == null || key.ToString() != new LicenseCodeGenerator().GenerateCode())
            {
                FrmRegister.State = RecordUseTime();
                Application.Run(new FrmRegister());
                // State is read again after the register window closes, so its value at that
                // moment decides whether the about window opens.
                if (!FrmRegister.State)
                {
                    return;
                }
            }
            Application.Run(new FrmAbout());
        }

        /// <summary>
        /// Stores the days of use since the first start, the first day counting as 1, and tells
        /// whether they are still within the trial.
        /// </summary>
        public static bool RecordUseTime()
        {
            var first = RegistryHelper.GetRegistryKeyValue(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_FIRST_TIME);
            if (first == null)
            {
                first = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_FIRST_TIME, first);
            }
            // Example: a first start yesterday gives 2, day 30 still passes and day 31 fails; the
            // stored text must keep the format written above, or ParseExact throws.
            int useTime = (DateTime.Today - DateTime.ParseExact(first.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture)).Days + 1;
            RegistryHelper.CreateOrSetRegistryKey(AppHelper.REG_PATH_FULL, AppHelper.REG_KEY_TIME, useTime);
            return useTime <= AppHelper.MAX_USE_TIME;
        }
    }
}
