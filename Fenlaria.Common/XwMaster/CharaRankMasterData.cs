/*
 * Builds one immutable character rank record from a CSV row split into strings, reading each field
 * at the position given by the Column enum. All eight columns are parsed as integers into readonly
 * fields that are exposed through getters. A row that is too short or fails parsing is rethrown
 * with the row's first value, or with Empty when the row has no cells, so the bad line can be
 * traced in the file.
 */
using System;
using Fenlaria.Common.Master;

/// <summary>
/// CharaRankMasterDataのclassを担当するクラス
/// </summary>
namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// CharaRankMaster用のデータクラス
    /// </summary>
    public class CharaRankMasterData : IFenlariaMasterData
    {
        /// <summary> csv内での各項目の順序定義 </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Enum values double as array indexes: Id is 0 and BaseResist is 7, so a row needs at
            /// least eight cells. Reordering the members changes which CSV column each field reads.
            /// </summary>
            Id,
            CharacterId,
            Rank,
            BaseHitPoint,
            BaseAttack,
            BaseExtra,
            BaseDefense,
            BaseResist,
        }


        /// <summary> ID </summary>
        private readonly int id;
        /// <summary> ID </summary>
        public int ID { get { return id; } }
        /// <summary> キャラクターID </summary>
        private readonly int characterId;
        /// <summary> キャラクターID </summary>
        public int CharacterID { get { return characterId; } }
        /// <summary> ランク </summary>
        private readonly int rank;
        /// <summary> ランク </summary>
        public int Rank { get { return rank; } }
        /// <summary> 基礎HP </summary>
        private readonly int baseHitPoint;
        /// <summary> 基礎HP </summary>
        public int BaseHitPoint { get { return baseHitPoint; } }
        /// <summary> 基礎攻撃力 </summary>
        private readonly int baseAttack;
        /// <summary> 基礎攻撃力 </summary>
        public int BaseAttack { get { return baseAttack; } }
        /// <summary> 基礎天変量 </summary>
        private readonly int baseExtra;
        /// <summary> 基礎天変量 </summary>
        public int BaseExtra { get { return baseExtra; } }
        /// <summary> 基礎防御力 </summary>
        private readonly int baseDefense;
        /// <summary> 基礎防御力 </summary>
        public int BaseDefense { get { return baseDefense; } }
        /// <summary> 基礎天変耐性 </summary>
        private readonly int baseResist;
        /// <summary> 基礎天変耐性 </summary>
        public int BaseResist { get { return baseResist; } }


        /// <summary>
        /// Every field is assigned inside one try block, so a short or malformed row aborts the
        /// whole record instead of leaving part of it filled.
        /// </summary>
        public CharaRankMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(byte)Column.Id]);
                characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId]);
                rank = Utility.TryParseInt(masterData[(byte)Column.Rank]);
                baseHitPoint = Utility.TryParseInt(masterData[(byte)Column.BaseHitPoint]);
                baseAttack = Utility.TryParseInt(masterData[(byte)Column.BaseAttack]);
                baseExtra = Utility.TryParseInt(masterData[(byte)Column.BaseExtra]);
                baseDefense = Utility.TryParseInt(masterData[(byte)Column.BaseDefense]);
                baseResist = Utility.TryParseInt(masterData[(byte)Column.BaseResist]);
            }
            catch (IndexOutOfRangeException err)
            {
                // An empty row is checked first, because reading masterData[0] to label the
                // message would itself throw on that row.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" CharaRankMasterData : Num Of Column Error " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new IndexOutOfRangeException(" CharaRankMasterData : Num Of Column Error Empty", err);
                }
            }
            catch (FormatException err)
            {
                // Format errors are relabelled the same way, using the first cell (the Id column)
                // to name the row.
                if (masterData.Length != 0)
                {
                    throw new FormatException(" CharaRankMasterData : " + masterData[(int)Column.Id], err);
                }
                else
                {
                    throw new FormatException(" CharaRankMasterData : Empty", err);
                }
            }
        }
    }
}
