namespace telvoVia
{
    /// <summary>
    /// Values shared by the start-up code.
    /// </summary>
    public static class namespaceVarious
    {
        /// <summary>
        /// The encoding of the culture setting file (telvoViaCultureInfoSetting.txt), whose first
        /// line is a culture name such as "ja-JP".
        /// </summary>
        public const string culture_setting_file_encoding = "utf-8";
    }
}
