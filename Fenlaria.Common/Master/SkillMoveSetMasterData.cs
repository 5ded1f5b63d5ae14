/*
 * Holds one skill move row. The id and skill id are integers; start timing, time, rotate X, rotate
 * Y, speed and accel are floats read through Utility.TryParseFloat with 0.0f as second argument.
 * Fields are read by the positions in Column, so a row must have at least eight fields, with accel
 * at index 7. Values are stored once in readonly fields and are only exposed through getters.
 */
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキル移動設定マスタ
    /// </summary>
    public class SkillMoveSetMasterData : IFenlariaMasterData
    {
        // カラム定義
        protected enum Column : byte
        {
            /// <summary>
            /// Only Id is given a value and the rest count up from it. Inserting a member shifts
            /// every later field index, so the order must follow the CSV columns.
            /// </summary>
            Id = 0,             // インデックス
            SkillId,            // スキルID
            StartTiming,        // 開始タイミング
            Time,               // 時間
            RotateX,            // 回転速度 X
            RotateY,            // 回転速度 Y
            Speed,              // 速度
            Accel,              // 加速度
        };

        private readonly int    id;             // インデックス
        private readonly int    skillId;        // スキルID
        private readonly float  startTiming;    // 開始タイミング
        private readonly float  time;           // 時間
        private readonly float  rotateX;        // 回転速度 X
        private readonly float  rotateY;        // 回転速度 Y
        private readonly float  speed;          // 速度
        private readonly float  accel;          // 加速度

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
        /// スキルのIDを取得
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

        /// <summary>
        /// 回転速度 X を取得
        /// </summary>
        public float RotateX
        {
            get
            {
                return this.rotateX;
            }
        }

        /// <summary>
        /// 回転速度 Y を取得
        /// </summary>
        public float RotateY
        {
            get
            {
                return this.rotateY;
            }
        }

        /// <summary>
        /// 速度を取得
        /// </summary>
        public float Speed
        {
            get
            {
                return this.speed;
            }
        }

        /// <summary>
        /// 加速度を取得
        /// </summary>
        public float Accel
        {
            get
            {
                return this.accel;
            }
        }

        /// <summary>
        /// Expects the fields of one CSV line already split into an array, in the order given by
        /// Column.
        /// </summary>
        public SkillMoveSetMasterData(string[] masterData)
        {
            try
            {
                // Fields are parsed in column order. The first out-of-range index stops the
                // constructor and moves to the handler below, so no half-built object reaches the
                // caller.
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                skillId = Utility.TryParseInt(masterData[(int)Column.SkillId], 0);
                startTiming = Utility.TryParseFloat(masterData[(int)Column.StartTiming], 0.0f);
                time = Utility.TryParseFloat(masterData[(int)Column.Time], 0.0f);
                rotateX = Utility.TryParseFloat(masterData[(int)Column.RotateX], 0.0f);
                rotateY = Utility.TryParseFloat(masterData[(int)Column.RotateY], 0.0f);
                speed = Utility.TryParseFloat(masterData[(int)Column.Speed], 0.0f);
                accel = Utility.TryParseFloat(masterData[(int)Column.Accel], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // For a non-empty row, the message includes field 0, the raw id text, to locate
                // the bad line. An empty array gets Empty, and the original exception is kept as
                // the inner exception.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" SkillMoveSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" SkillMoveSetMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // A FormatException raised inside the try block is rewrapped the same way.
                if (masterData.Length != 0)
                    throw new System.FormatException(" SkillMoveSetMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" SkillMoveSetMasterData : Empty", e);
            }
        }
    }
}
