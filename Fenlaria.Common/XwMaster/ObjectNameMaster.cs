/*
 * Loads object name rows and indexes each one twice: by its own ID in masterData, and by its
 * object ID in objIdDic, which TryGetMasterDataByObjectId reads. ReadMasterData clears both tables
 * first and stops with an exception on the first repeated key in either one.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// ObjectNameMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// SCMのマスタデータを担当するクラス
    /// </summary>
    public sealed class ObjectNameMaster : FenlariaMaster<ObjectNameMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_object_names.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly ObjectNameMaster instance = new ObjectNameMaster();
        /// <summary> インスタンス取得 </summary>
        public static ObjectNameMaster Instance { get { return instance; } }


        /// <summary> objectIDのマスターデータDictionary</summary>
        private static Dictionary<int, ObjectNameMasterData> objIdDic = new Dictionary<int, ObjectNameMasterData>();


        private ObjectNameMaster() : base()
        {
        }


        protected override Dictionary<int, ObjectNameMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectNameMasterData>();
        }


        public override bool ReadMasterData(string filePath)
        {
            masterData = createMasterData();
            masterData.Clear();
            // objIdDic is static, so it is shared at class level; clearing it here is what drops
            // names left over from an earlier load.
            objIdDic.Clear();

            Dictionary<int, string[]> dataDic;

            if (Utility.ConvertCSVToDictionary(filePath, out dataDic))
            {
                // csvファイルの読み込み
                foreach (string[] masterList in dataDic.Values)
                {
                    ObjectNameMasterData insData = new ObjectNameMasterData(masterList);
                    try
                    {
                        addMasterData(insData);
                    }
                    catch (ArgumentException err)
                    {
                        // Raised for a repeated ID or a repeated object ID, but the message
                        // carries only the row's ID.
                        throw new ArgumentException("ObjectNameMasterData Key overlaps." + insData.ID, err);
                    }
                }
                return true;
            }

            return false;
        }


        private void addMasterData(ObjectNameMasterData data)
        {
            masterData.Add(data.ID, data);
            // Keyed by the object ID column, which the data class exposes as CharacterId; two rows
            // with the same object ID make this Add throw.
            objIdDic.Add(data.CharacterId, data);
        }


        /// <summary>
        /// objectIDからマスターデータを取得
        /// </summary>
        /// <param name="objectId">objectId</param>
        /// <param name="objectNameMaster">ObjectNameMasterData</param>
        /// <returns>取得結果 True 成功 False 失敗</returns>
        public bool TryGetMasterDataByObjectId(int objectId, out ObjectNameMasterData objectNameMaster)
        {
            // A false result leaves objectNameMaster null.
            return objIdDic.TryGetValue(objectId, out objectNameMaster);
        }
    }
}
