/*
 * Loads character rank rows from a CSV file into a two-level table keyed first by character ID and
 * then by rank, and answers lookups on that pair. ReadMasterData clears the table, turns each CSV
 * row into a CharaRankMasterData and files it through addMasterData. TryGetMasterData and IsValid
 * then read that same table. The class is a singleton reached through Instance, so every caller
 * shares one loaded table and sees only what the most recent load added.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Master;

/// <summary>
/// CharaRankMasterのクラスを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// Characterのランクマスター
    /// </summary>
    public sealed class CharaRankMaster : FenlariaMaster<CharaRankMasterData>
    {
        /// <summary> ファイル名を取得 </summary>
        public override string Filename { get { return "xw_character_ranks.csv"; } }


        /// <summary> シングルトンインスタンス管理変数 </summary>
        private static readonly CharaRankMaster instance = new CharaRankMaster();
        /// <summary> インスタンス取得 </summary>
        public static CharaRankMaster Instance { get { return instance; } }


        /// <summary>
        /// The outer key is CharacterID and the inner key is Rank, so a row is reachable only
        /// through both; for example, character 5 at rank 3 is charaRankMasterData[5][3].
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaRankMasterData>> charaRankMasterData = new Dictionary<int, Dictionary<int, CharaRankMasterData>>();


        /// <summary>
        /// Private so the static instance field is the one place an instance is made.
        /// </summary>
        private CharaRankMaster() : base()
        {
        }


        protected override Dictionary<int, CharaRankMasterData> createMasterData()
        {
            return new Dictionary<int, CharaRankMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // Both tables are emptied before the file is read, so a reload never keeps rows from
            // an earlier file, and a failed read leaves them empty.
            masterData = createMasterData();
            masterData.Clear();
            charaRankMasterData.Clear();

            Dictionary<int, string[]> dataDic;

            if (Utility.ConvertCSVToDictionary(filePath, out dataDic))
            {
                // csvファイルの読み込み
                foreach (string[] masterList in dataDic.Values)
                {
                    CharaRankMasterData insData = new CharaRankMasterData(masterList);

                    try
                    {
                        addMasterData(insData);
                    }
                    catch (ArgumentException err)
                    {
                        // Only a duplicate pair of CharacterID and Rank reaches here; it is
                        // rethrown with both values so the clashing row can be found in the file.
                        throw new ArgumentException(typeof(CharaRankMasterData) + " CharacterId=" + insData.CharacterID + ",Rank=" + insData.Rank + " overlaped.", err);
                    }
                }

                return true;
            }

            return false;
        }


        private void addMasterData(CharaRankMasterData data)
        {
            Dictionary<int, CharaRankMasterData> dic;

            // The first row for a character creates its inner rank table, and later rows for the
            // same character reuse it.
            if (!charaRankMasterData.TryGetValue(data.CharacterID, out dic))
            {
                dic = new Dictionary<int, CharaRankMasterData>();
                charaRankMasterData.Add(data.CharacterID, dic);
            }

            // Dictionary.Add throws ArgumentException if this character already has this rank, and
            // ReadMasterData turns that into the overlap error.
            dic.Add(data.Rank, data);
        }


        /// <summary>
        /// CharacterIDとランクからマスターデータを取得
        /// </summary>
        /// <param name="characterId">CharacterID</param>
        /// <param name="rank">ランク</param>
        /// <param name="masterData">ランクのマスターデータ</param>
        /// <returns>取得結果 True 成功 False 失敗</returns>
        public bool TryGetMasterData(int characterId, int rank, out CharaRankMasterData masterData)
        {
            Dictionary<int, CharaRankMasterData> dic;

            // Both the character and the rank must be present; a known character with an unknown
            // rank also fails and yields null.
            if (charaRankMasterData.TryGetValue(characterId, out dic))
            {
                if (dic.TryGetValue(rank, out masterData))
                {
                    return true;
                }
            }
            masterData = null;
            return false;
        }


        /// <summary>
        /// CharacterIDとランクの組み合わせが正しいか調べる
        /// </summary>
        /// <param name="characterId">CharacterID</param>
        /// <param name="rank">ランク</param>
        /// <returns>True 正しい False 正しくない</returns>
        public bool IsValid(int characterId, int rank)
        {
            Dictionary<int, CharaRankMasterData> dic;

            // Short-circuits, so the rank is looked up only when the character exists.
            return charaRankMasterData.TryGetValue(characterId, out dic) && dic.ContainsKey(rank);
        }
    }
}
