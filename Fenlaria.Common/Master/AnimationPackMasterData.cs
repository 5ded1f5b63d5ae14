/*
 * Holds animation packs and indexes them three ways. ReadMasterData parses each CSV row into
 * AnimationPackMasterData, then AddMapData files it by character in charaIdMasterData and, when
 * its upper-body combine flag is set, also in charaIdAndUpperCombineMasterData; after that the row
 * goes into the flat masterData keyed by ID. Character ID 0 marks shared data, read through
 * TryGetCommonMastarData and TryGetCommonUpperCombineMastarData, while the ByCharacterId methods
 * return one character's set. Rows look up their animation name in AnimationMaster as they are
 * built, so that master must be loaded first.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// アニメーションパックマスタ
    /// </summary>
    public sealed class AnimationPackMaster : FenlariaMaster<AnimationPackMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "animation_packs.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AnimationPackMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AnimationPackMaster instance = new AnimationPackMaster();

        /// <summary>
        /// キャラクターID別アニメーションパックマスタデータ
        /// </summary>
        private Dictionary<int, Dictionary<int, AnimationPackMasterData>> charaIdMasterData = new Dictionary<int, Dictionary<int, AnimationPackMasterData>>();
        /// <summary>
        /// 上半身上書きフラグセット：キャラクターID別アニメーションパックマスタデータ
        /// </summary>
        private Dictionary<int, Dictionary<int, AnimationPackMasterData>> charaIdAndUpperCombineMasterData = new Dictionary<int, Dictionary<int, AnimationPackMasterData>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AnimationPackMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AnimationPackMasterData> createMasterData()
        {
            return new Dictionary<int, AnimationPackMasterData>();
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
            // All three indexes are reset before parsing so rows from an earlier file do not
            // survive a reload; a failed CSV conversion returns false with all of them empty.
            masterData.Clear();
            charaIdMasterData.Clear();
            charaIdAndUpperCombineMasterData.Clear();

            Dictionary<int, string[]> csvMasterData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvMasterData))
            {
                // 読み込み
                foreach (string[] masterData in csvMasterData.Values)
                {
                    // The loop variable is named masterData and hides the field, so the flat
                    // dictionary is reached through this.masterData below.
                    AnimationPackMasterData data = new AnimationPackMasterData(masterData);

                    // キャラクターID別マスターデータに保存
                    AddMapData(data);

                    // Duplicate IDs surface only here: AddMapData quietly skips an ID already
                    // filed under the same character, then this Add throws and the load stops with
                    // an exception instead of returning false.
                    try
                    {
                        // Key: ID
                        this.masterData.Add(data.ID, data);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(
                            typeof(AnimationPackMasterData) + " Key overlaps." + data.ID, e);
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
        private void AddMapData(AnimationPackMasterData data)
        {
            try
            {
                // No characterId
                if (!charaIdMasterData.ContainsKey(data.CharacterID))
                {
                    // The character's inner dictionary is created on its first row and reused for
                    // later rows of that character.
                    charaIdMasterData.Add(data.CharacterID, new Dictionary<int, AnimationPackMasterData>());
                }

                Dictionary<int, AnimationPackMasterData> dic;
                if (charaIdMasterData.TryGetValue(data.CharacterID, out dic))
                {
                    // An ID already present for this character is left as first read rather than
                    // replaced, so the later duplicate is dropped here and reported by the flat
                    // add in ReadMasterData.
                    if (!dic.ContainsKey(data.ID))
                    {
                        // Key: ID
                        dic.Add(data.ID, data);
                    }
                }

                // No characterId in UpperCombineFlag
                if (data.UpperCombineFlag)
                {
                    // No characterId
                    if (!charaIdAndUpperCombineMasterData.ContainsKey(data.CharacterID))
                    {
                        // Rows with the flag set end up in both maps and share the same data
                        // object; for example, ID 10 for character 3 with flag 1 is found through
                        // both TryGetMastarDataByCharacterId(3) and
                        // TryGetUpperCombineMastarDataByCharacterId(3).
                        charaIdAndUpperCombineMasterData.Add(data.CharacterID, new Dictionary<int, AnimationPackMasterData>());
                    }

                    if (charaIdAndUpperCombineMasterData.TryGetValue(data.CharacterID, out dic))
                    {
                        if (!dic.ContainsKey(data.ID))
                        {
                            // Key: ID
                            dic.Add(data.ID, data);
                        }
                    }
                }
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(
                    typeof(AnimationPackMasterData) + "CharacterID Key overlaps." + data.ID, e);
            }
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <param name="dic">キャラクターIDと対になるアニメーションパックマスターデータ</param>
        /// <returns>取得できた場合はtrue・それ以外はfalse</returns>
        public bool TryGetCommonMastarData(out Dictionary<int, AnimationPackMasterData> dic)
        {
            // キャラクターID == 0 は共通データ
            return charaIdMasterData.TryGetValue(0, out dic);
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <param name="dic">キャラクターIDと対になるアニメーションパックマスターデータ</param>
        /// <returns>取得できた場合はtrue・それ以外はfalse</returns>
        public bool TryGetCommonUpperCombineMastarData(out Dictionary<int, AnimationPackMasterData> dic)
        {
            // キャラクターID == 0 は共通データ
            return charaIdAndUpperCombineMasterData.TryGetValue(0, out dic);
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <param name="charaId">キャラクターID</param>
        /// <param name="dic">キャラクターIDと対になるアニメーションパックマスターデータ</param>
        /// <returns>取得できた場合はtrue・それ以外はfalse</returns>
        public bool TryGetMastarDataByCharacterId(int charaId, out Dictionary<int, AnimationPackMasterData> dic)
        {
            // On a miss, Dictionary.TryGetValue sets dic to null, so callers must check the return
            // value before using it.
            return charaIdMasterData.TryGetValue(charaId, out dic);
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <param name="charaId">キャラクターID</param>
        /// <param name="dic">キャラクターIDと対になる上半身上書きフラグセットのアニメーションパックマスターデータ</param>
        /// <returns>取得できた場合はtrue・それ以外はfalse</returns>
        public bool TryGetUpperCombineMastarDataByCharacterId(int charaId, out Dictionary<int, AnimationPackMasterData> dic)
        {
            // Holds only rows whose UpperCombineFlag was true; a character with no such rows has
            // no entry, so this returns false and null.
            return charaIdAndUpperCombineMasterData.TryGetValue(charaId, out dic);
        }
    }

    #region データクラス []
    /// <summary>
    /// アニメーションパックマスタデータ
    /// </summary>
    public class AnimationPackMasterData : IFenlariaMasterData
    {
        private readonly int id;
        private readonly int characterId;
        private readonly int animationId;
        private readonly string animationName;
        private readonly int wrapModeId;
        private readonly bool upperCombineFlag;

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
        /// ラップモードID
        /// </summary>
        public int WrapModeID { get { return wrapModeId; } }

        /// <summary>
        /// 上半身上書きフラグ
        /// </summary>
        public bool UpperCombineFlag { get { return upperCombineFlag; } }

        /// <summary>
        /// 各列情報
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Index 1 (Name) is never read: the name comes from AnimationMaster through
            /// AnimationID, so the CSV's own name cell has no effect on AnimationName.
            /// </summary>
            ID,
            Name,
            CharacterId,
            AnimationId,
            WrapModeId,
            UpperCombineFlag,
        }
        
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AnimationPackMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId], 0);
                animationId = Utility.TryParseInt(masterData[(int)Column.AnimationId], 0);
                wrapModeId = Utility.TryParseInt(masterData[(int)Column.WrapModeId], 0);
                // Only a parsed 1 sets the flag, and that flag decides whether AddMapData also
                // files the row in the upper-combine map.
                upperCombineFlag = (Utility.TryParseInt(masterData[(int)Column.UpperCombineFlag], 0) == 1);

                // アニメーション名の取得
                animationName = AnimationMaster.Instance.GetAnimationName(this.animationId);
            }
            catch (IndexOutOfRangeException e)
            {
                // Rows with fewer than six cells end here, reported with their first cell and the
                // original exception as InnerException.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AnimationPackMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AnimationPackMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AnimationPackMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AnimationPackMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
