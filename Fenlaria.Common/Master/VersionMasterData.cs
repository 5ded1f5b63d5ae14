/*
 * Holds one version row: an integer id from column 0 and the version name from column 1. A row
 * needs at least two fields. A short row or a FormatException is rethrown with the raw id text, or
 * with Empty for an empty array.
 */
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// バージョンマスタデータ
    /// </summary>
    public class VersionMasterData : IFenlariaMasterData
    {
        protected enum Column : byte
        {
            Id = 0,
            VersionName,
        };

        private readonly int    id;

        /// <summary>
        /// MasterのIDを返す
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        private readonly string versionName;

        /// <summary>
        /// バージョン名を返す
        /// </summary>
        public string VersionName
        {
            get{ return versionName; }
        }
        
        public VersionMasterData(string[] masterData)
        {
            try
            {
                // The id goes through Utility.TryParseInt with 0 as second argument.
                id = Utility.TryParseInt(masterData[(int) Column.Id], 0);
                // The name is kept exactly as in the CSV; VersionMaster compares against it with
                // ==.
                versionName = masterData[(int) Column.VersionName];
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" VersionMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" VersionMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                    throw new System.FormatException(" VersionMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" VersionMasterData : Empty", e);
            }
        }
    }
}
