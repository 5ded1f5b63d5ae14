/*
 * Holds per-character animation act settings. AnimationActSetMaster replaces the base load with
 * its own ReadMasterData, which parses each CSV row into AnimationActSetMasterData and files it
 * twice: in the flat masterData dictionary keyed by ID, and in charaIdMasterData, a dictionary of
 * per-character dictionaries keyed by CharacterID and then by ID. Each row takes its animation
 * name from AnimationMaster while it is being constructed, so the animation master needs its data
 * first; when no animation matches, the name is an empty string. Callers fetch a character's whole
 * set with TryGetMasterData(characterId, ...).
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// アニメーション演技設定マスタ
    /// </summary>
    public sealed class AnimationActSetMaster : FenlariaMaster<AnimationActSetMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "animation_act_sets.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AnimationActSetMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AnimationActSetMaster instance = new AnimationActSetMaster();

        /// <summary>
        /// キャラクターID別アニメーション演技設定マスタデータ
        /// </summary>
        private Dictionary<int, Dictionary<int, AnimationActSetMasterData>> charaIdMasterData = new Dictionary<int, Dictionary<int, AnimationActSetMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AnimationActSetMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AnimationActSetMasterData> createMasterData()
        {
            return new Dictionary<int, AnimationActSetMasterData>();
        }

        /// <summary>
        /// CSVファイルからマスターデータを取得
        /// </summary>
        /// <param name="filePath">CSVファイルパス</param>
        /// <returns>成否</returns>
        public override bool ReadMasterData(string filePath)
        {
            // 初期化
            masterData = createMasterData();
            // Both the flat and the per-character indexes are emptied before parsing, so a second
            // call keeps no rows from the previous file; if the CSV cannot be converted, the
            // method returns false and both indexes stay empty.
            masterData.Clear();
            charaIdMasterData.Clear();

            Dictionary<int, string[]> csvMasterData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvMasterData))
            {
                // 読み込み
                foreach (string[] masterData in csvMasterData.Values)
                {
                    // The loop variable shadows the masterData field, which is why the add below
                    // goes through this.masterData.
                    AnimationActSetMasterData data = new AnimationActSetMasterData(masterData);

                    // キャラクターID別マスターデータに保存
                    addMasterData(data);

                    // addMasterData runs first, so a duplicate ID within one character is reported
                    // from there; a duplicate ID under a different character passes that step and
                    // fails here, and the whole load ends with an exception instead of returning
                    // false.
                    try
                    {
                        // Key: ID
                        this.masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            typeof(AnimationActSetMasterData) + " Key overlaps." + data.ID, e);
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// キャラクターID別マスターデータに追加
        /// </summary>
        /// <param name="data">追加するマスターデータ</param>
        private void addMasterData(AnimationActSetMasterData data)
        {
            try
            {
                // No characterId
                Dictionary<int, AnimationActSetMasterData> dic;
                // A character's inner dictionary is created on its first row and reused after
                // that; for example, rows (ID 1, chara 5) and (ID 2, chara 5) share one inner
                // dictionary holding keys 1 and 2.
                if (!charaIdMasterData.TryGetValue(data.CharacterID, out dic))
                {
                    dic = new Dictionary<int, AnimationActSetMasterData>();
                    charaIdMasterData.Add(data.CharacterID, dic);
                }

                // Key: ID
                dic.Add(data.ID, data);
            }
            catch (ArgumentException e)
            {
                // Dictionary.Add throws ArgumentException for an ID already in this character's
                // set; it is rethrown with the type name and the ID appended.
                throw new ArgumentException(
                    typeof(AnimationActSetMasterData) + "Key overlaps." + data.ID, e);
            }
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <param name="characterId">キャラクターID</param>
        /// <param name="dic">キャラクターIDと対になるアニメーション演技設定マスターデータ</param>
        /// <returns>取得できた場合はtrue・それ以外はfalse</returns>
        public bool TryGetMasterData(int characterId, out Dictionary<int, AnimationActSetMasterData> dic)
        {
            // On a hit the caller gets the stored inner dictionary itself, so changes to it alter
            // the master's data.
            if (charaIdMasterData.TryGetValue(characterId, out dic))
            {
                return true;
            }
            else
            {
                // On a miss the caller gets a new empty dictionary instead of null and can
                // enumerate it without a null check; it is not stored, so adding to it changes
                // nothing in the master.
                dic = new Dictionary<int, AnimationActSetMasterData>();
                return false;
            }
        }
    }

    #region データクラス []
    /// <summary>
    /// アニメーション演技設定マスタデータ
    /// </summary>
    public class AnimationActSetMasterData : IFenlariaMasterData
    {
        private readonly int id;
        private readonly int characterId;
        private readonly int animationId;
        private readonly string animationName;
        private readonly float time;
        private readonly string script;
        private readonly string argument;
        private readonly bool playerOnlyFlag;

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return id; } }

        /// <summary>
        /// キャラクターID
        /// </summary>
        public int CharacterID { get { return characterId; } }

        /// <summary>
        /// アニメーションID
        /// </summary>
        public int AnimationID { get { return animationId; } }

        /// <summary>
        /// アニメーション名
        /// </summary>
        public string AnimationName { get { return animationName; } }

        /// <summary>
        /// 開始秒数
        /// </summary>
        public float Time { get { return time; } }

        /// <summary>
        /// スクリプト
        /// </summary>
        public string Script { get { return script; } }

        /// <summary>
        /// 引数
        /// </summary>
        public string Argument { get { return argument; } }

        /// <summary>
        /// プレイヤー操作専用フラグ
        /// </summary>
        public bool PlayerOnlyFlag { get { return playerOnlyFlag; } }

        /// <summary>
        /// 各列情報
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Positions 0 to 6 of the split row; the animation name has no column of its own and
            /// is looked up instead.
            /// </summary>
            ID,
            CharacterId,
            AnimationId,
            Time,
            Script,
            Argument,
            PlayerOnlyFlag,
        }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AnimationActSetMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                animationId = Utility.TryParseInt(masterData[(int)Column.AnimationId], 0);
                time = Utility.TryParseFloat(masterData[(int)Column.Time], 0.00f);
                script = masterData[(int)Column.Script];
                argument = masterData[(int)Column.Argument];
                // Only a parsed value of exactly 1 makes the flag true; 0, 2 or any other number
                // gives false.
                playerOnlyFlag = (Utility.TryParseInt(masterData[(int)Column.PlayerOnlyFlag], 0) == 1);

                // アニメーション名の取得
                animationName = AnimationMaster.Instance.GetAnimationName(this.animationId);
            }
            catch (IndexOutOfRangeException ie)
            {
                // Thrown for rows with fewer than seven cells; the first cell is quoted and the
                // original is kept as InnerException.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AnimationActSetMasterData:Num Of Column Error " + masterData[0], ie);
                }
                else
                {
                    // With no cells there is nothing to quote, so Empty is used.
                    throw new IndexOutOfRangeException(" AnimationActSetMasterData:Num Of Column Error Empty", ie);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AnimationActSetMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AnimationActSetMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
