/*
 * Loads the table of child bullets spawned by a parent bullet and groups it by parent. The base
 * loader fills masterData by row ID. The override then builds bulletBulletSet, one list per
 * ParentBulletId, which TryGetChildBulletSet hands out. Each record looks up its child bullet in
 * SkillBulletMasterClient and its offset in SkillBulletOffsetMaster while it is being constructed.
 * Those two masters must therefore be loaded before this one, or the references are not found.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public sealed class SkillBulletBulletSetMaster : FenlariaMaster<SkillBulletBulletSetMasterData>
    {
        /// <summary>
        /// Maps a parent bullet ID to every record naming that parent; rebuilt from scratch on each
        /// ReadMasterData call.
        /// </summary>
        private Dictionary<int, List<SkillBulletBulletSetMasterData>> bulletBulletSet = new Dictionary<int, List<SkillBulletBulletSetMasterData>>();

        protected override Dictionary<int, SkillBulletBulletSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBulletBulletSetMasterData>();
        }

        public override string Filename { get { return "skill_bullet_bullet_sets.csv"; } }

        public override bool ReadMasterData(string filePath)
        {
            // Replaced before the base loading runs, so a failed load leaves an empty grouping
            // rather than the previous one.
            this.bulletBulletSet = new Dictionary<int, List<SkillBulletBulletSetMasterData>>();
            if (base.ReadMasterData(filePath))
            {
                // Example: rows (ID 1, parent 10), (ID 2, parent 10) and (ID 3, parent 20) give
                // {10: [1, 2], 20: [3]}; within a list the order is the order in which
                // masterData.Values enumerates.
                foreach (var value in this.masterData.Values)
                {
                    List<SkillBulletBulletSetMasterData> list;
                    if (this.bulletBulletSet.TryGetValue(value.ParentBulletId, out list))
                    {
                        list.Add(value);
                    }
                    else
                    {
                        list = new List<SkillBulletBulletSetMasterData>();
                        list.Add(value);
                        this.bulletBulletSet.Add(value.ParentBulletId, list);
                    }

                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that changes it changes the
        /// master's grouping; returns false and null for a bullet with no children.
        /// </summary>
        public bool TryGetChildBulletSet(int bulletId, out List<SkillBulletBulletSetMasterData> list)
        {
            if (this.bulletBulletSet.TryGetValue(bulletId, out list)) return true;
            list = null;
            return false;
        }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillBulletBulletSetMaster instance = new SkillBulletBulletSetMaster();
        public static SkillBulletBulletSetMaster Instance { get { return SkillBulletBulletSetMaster.instance; } }

        private SkillBulletBulletSetMaster()
        {
        }
    }

    public class SkillBulletBulletSetMasterData : IFenlariaMasterData, IBulletSetMasterData
    {
        /// <summary>
        /// Zero-based cell indices within a CSV row.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 親弾ID
            ParentBulletId = 1,
            // 子弾ID
            BulletId = 2,
            // 発射タイミング
            ShotTiming = 3,
            // 子弾オフセットID
            BulletOffsetId = 4,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 親弾ID
        private readonly int parentBulletId;
        public int ParentBulletId { get { return this.parentBulletId; } }

        // 子弾ID
        private readonly int bulletId;
        public int BulletID { get { return this.bulletId; } }

        // 発射タイミング
        private readonly float shotTiming;
        public float ShotTiming { get { return this.shotTiming; } }

        // 子弾オフセットID
        private readonly int bulletOffsetId;
        public int BulletOffsetID { get { return this.bulletOffsetId; } }

        /// <summary>
        /// Resolved once in the constructor from BulletID; it is not refreshed if the bullet table
        /// is reloaded later.
        /// </summary>
        private readonly SkillBulletMasterData bullet;
        public SkillBulletMasterData Bullet { get { return this.bullet; } }

        private readonly SkillBulletOffsetMasterData bulletOffset;
        public SkillBulletOffsetMasterData BulletOffset { get { return this.bulletOffset; } }

        /// <summary>
        /// Constant false: no column of this table feeds it.
        /// </summary>
        public bool TraceFlag { get { return false; } }

        public SkillBulletBulletSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.parentBulletId = Utility.TryParseInt(masterData[(int)Column.ParentBulletId], 0);
                this.bulletId = Utility.TryParseInt(masterData[(int)Column.BulletId], 0);
                this.shotTiming = Utility.TryParseFloat(masterData[(int)Column.ShotTiming], 0.0f);
                this.bulletOffsetId = Utility.TryParseInt(masterData[(int)Column.BulletOffsetId], 0);
                // The lookup results are ignored, so an unknown bullet or offset ID does not fail
                // the row; each field is left as TryGetMasterData sets it.
                SkillBulletMasterClient.Instance.TryGetMasterData(this.BulletID, out this.bullet);
                SkillBulletOffsetMaster.Instance.TryGetMasterData(this.BulletOffsetID, out this.bulletOffset);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The ID text is quoted only when the row has a first cell; an empty row takes the
                // Empty message.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletBulletSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillBulletBulletSetMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillBulletBulletSetMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillBulletBulletSetMasterData : Empty", e);
            }
        }
    }

}  // namespace Fenlaria.Common.Master
