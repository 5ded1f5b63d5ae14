/*
 * Holds one skill invincible armor row parsed from CSV fields. Column 0 (id) and column 1 (skill
 * id) are read as integers. Column 2 (start timing) and column 3 (time) are read as floats through
 * Utility.TryParseFloat with 0.0f as second argument. A row needs at least four fields. Column is
 * protected, so derived types can index the same field positions.
 */
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキル無敵アーマー設定マスタ
    /// </summary>
    public class SkillInvincibleArmorSetMasterData : IFenlariaMasterData
    {
        // カラム定義
        protected enum Column : byte
        {
            /// <summary>
            /// Only Id has an explicit value and the rest count up from 0, so the enum order is the
            /// CSV column order.
            /// </summary>
            Id = 0,         // インデックス
            SkillId,        // スキルID
            StartTiming,    // 開始タイミング
            Time,           // 時間
        };

        private readonly int    id;             // インデックス
        private readonly int    skillId;        // スキルID
        private readonly float  startTiming;    // 開始タイミング
        private readonly float  time;           // 時間

        /// <summary>
        /// インデックスを取得
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// スキルID
        /// </summary>
        public int SkillID
        {
            get
            {
                return this.skillId;
            }
        }

        /// <summary>
        /// 開始タイミングを取得
        /// </summary>
        public float StartTiming
        {
            get
            {
                return this.startTiming;
            }
        }

        /// <summary>
        /// 時間を取得
        /// </summary>
        public float Time
        {
            get
            {
                return this.time;
            }
        }

        public SkillInvincibleArmorSetMasterData(string[] masterData)
        {
            try
            {
                // Fields are read in Column order. A row with fewer than four fields fails at the
                // first missing index and goes to the IndexOutOfRangeException handler.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                skillId = Utility.TryParseInt(masterData[(int)Column.SkillId], 0);
                startTiming = Utility.TryParseFloat(masterData[(int)Column.StartTiming], 0.0f);
                time = Utility.TryParseFloat(masterData[(int)Column.Time], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // With a non-empty array, field 0 is present, so the message carries the raw id
                // text. An empty array gets the Empty message.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" SkillInvincibleArmorSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" SkillInvincibleArmorSetMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Same split for a FormatException raised inside the try block, keeping the
                // original as the inner exception.
                if (masterData.Length != 0)
                    throw new System.FormatException(" SkillInvincibleArmorSetMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" SkillInvincibleArmorSetMasterData : Empty", e);
            }
        }
    }
}
