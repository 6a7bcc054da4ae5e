namespace JRename.Common
{
    /// <summary>
    /// Where and how the program keeps its registration and trial in the current user's registry.
    /// </summary>
    public static class AppHelper
    {
        public const string REG_PATH_FULL = @"Software\RenameTool";
        public const string REG_KEY_KEY = "RegisterKey";
        /// <summary>Days of use so far, stored as an int.</summary>
        public const string REG_KEY_TIME = "UseTime";
        /// <summary>Date of the first start, written once.</summary>
        public const string REG_KEY_FIRST_TIME = "FirstUseDate";
        public const int MAX_USE_TIME = 30;
    }
}
