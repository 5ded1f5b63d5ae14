/*
 * Builds one battle field time event row from the split CSV fields. Column 0 is the id, 1 the
 * time, 2 the remaining flag and 3 the music id, all read through Utility.TryParseInt with 0 as
 * second argument. A row needs at least four fields. A short row or a FormatException is rethrown
 * with the type name and the row's raw id text, so the bad line can be found.
 */
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 戦場演出マスタのデータ
    /// </summary>
    public class BattleFieldTimeEventMasterData : IFenlariaMasterData
    {
        // カラム定義
        private enum Column : byte
        {
            /// <summary>
            /// Only Id has an explicit value and the rest count up from it, so member order must
            /// match the CSV column order.
            /// </summary>
            Id = 0,             // インデックス
            Time,           // 時刻
            isRemaining,        // 残り時間
            MusicId,            // BGMのMusicId
        };

        private readonly int    id;             // インデックス
        private readonly int    time;           // 時刻
        private readonly bool   isRemaining;    // 残り時間
        private readonly int    musicId;        // BGMのMusicId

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
        /// 時刻を取得
        /// </summary>
        public int Time
        {
            get
            {
                return this.time;
            }
        }

        /// <summary>
        /// 残り時間を取得
        /// </summary>
        public bool IsRemaining
        {
            get
            {
                return this.isRemaining;
            }
        }

        /// <summary>
        /// BGMのMusicIdを取得
        /// </summary>
        public int MusicId
        {
            get
            {
                return this.musicId;
            }
        }

        public BattleFieldTimeEventMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                time = Utility.TryParseInt(masterData[(int)Column.Time], 0);
                // The flag is true only when the field parses to exactly 1; 0 and 2 both give
                // false.
                isRemaining = Utility.TryParseInt(masterData[(int)Column.isRemaining], 0) == 1;
                musicId = Utility.TryParseInt(masterData[(int)Column.MusicId], 0);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Field 0 exists whenever the array is non-empty, so its raw text can go into the
                // message. An empty array gets the Empty message instead, and the original is kept
                // as the inner exception.
                if (masterData.Length != 0)
                    throw new System.IndexOutOfRangeException(" BattleFieldTimeEventMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                else
                    throw new System.IndexOutOfRangeException(" BattleFieldTimeEventMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Same split as above for a FormatException raised inside the try block.
                if (masterData.Length != 0)
                    throw new System.FormatException(" BattleFieldTimeEventMasterData : " + masterData[(int)Column.Id], e);
                else
                    throw new System.FormatException(" BattleFieldTimeEventMasterData : Empty", e);
            }
        }
    }
}
