/*
 * Holds one battle level row: id, battle level and required experience as integers, and a
 * parameter offset as a float, read from columns 0 to 3 in that order. A row needs at least four
 * fields. A short row or a FormatException is rethrown with the raw id text so the line can be
 * found.
 */
using Fenlaria.Common.Master;
using System;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 戦績テーブルのマスタアクセス層
    /// </summary>
    public class BattleLevelMasterData : IFenlariaMasterData
    {
        // カラム定義
        private enum Column : byte
        {
            /// <summary>
            /// Only Id has an explicit value and the rest count up from 0, so the enum order must
            /// match the CSV column order.
            /// </summary>
            Id = 0,              // ID
            BattleLevel,         // 戦績レベル
            Experience,          // 必要経験値
            ParameterOffset,     // パラメータ補正値
        };

        private readonly int    id;                     // ID
        private readonly int    battleLevel;            // 戦績レベル
        private readonly int    experience;             // 必要経験値
        private readonly float  parameterOffset;        // パラメータ補正値

        /// <summary>
        /// マスタID
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// 戦績レベル
        /// </summary>
        public int BattleLevel
        {
            get { return this.battleLevel; }
        }

        /// <summary>
        /// 必要経験値
        /// </summary>
        public int Experience
        {
            get { return this.experience; }
        }

        /// <summary>
        /// パラメータ補正値
        /// </summary>
        public float ParameterOffset
        {
            get { return this.parameterOffset; }
        }

        public BattleLevelMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                battleLevel = Utility.TryParseInt(masterData[(int)Column.BattleLevel], 0);
                experience = Utility.TryParseInt(masterData[(int)Column.Experience], 0);
                // The float goes through Utility.TryParseFloat with 0.0f as second argument; the
                // integers above go through TryParseInt with 0.
                parameterOffset = Utility.TryParseFloat(masterData[(int)Column.ParameterOffset], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // An empty array gets the Empty message. Otherwise field 0 is present and its raw
                // text is added to the message.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" BattleLevelMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" BattleLevelMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                    throw new System.FormatException(" BattleLevelMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" BattleLevelMasterData : Empty", e);
            }
        }
    }
}
