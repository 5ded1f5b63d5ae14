namespace Fenlaria.Common
{
    /// <summary>
    /// Client and server versions count as matching only when the whole "name.version" string is
    /// equal.
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// アプリケーション名
        /// </summary>
        private const string applicationName = "FenlariaClient";

        /// <summary>
        /// 現在のバージョン番号
        /// </summary>
        private const int currentVersion = 68;

        /// <summary>
        /// アプリケーションのID
        /// </summary>
        public static string ApplicationId
        {
            // With the constants above this gives "FenlariaClient.68".
            get { return applicationName + "." + currentVersion; }
        }

        /// <summary>
        /// バージョンが同じかどうか
        /// </summary>
        /// <param name="applicationId">クライアントID</param>
        /// <returns>同じバージョンならtrue、違うならfalse</returns>
        public static bool IsMatch(string applicationId)
        {
            // Exact, case-sensitive comparison; a null argument returns false.
            return applicationId == ApplicationId;
        }
    }
}
