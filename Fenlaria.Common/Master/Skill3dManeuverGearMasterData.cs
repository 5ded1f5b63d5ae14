/*
 * Turns one CSV row of the 3D maneuver gear table into an immutable record. The constructor reads
 * each field at the index given in Column. Numbers are parsed through Utility with 0 or 0.0f as
 * the default argument, and the name text is kept as it stands. Column count and format problems
 * are rethrown with the row's first cell in the message, so the bad row can be traced in the
 * source file.
 */
namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 3Dマニューバギアマスタデータ
    /// </summary>
    public class Skill3dManeuverGearMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Each value is the zero-based index of the field within a row, so reordering the CSV
        /// columns means renumbering here.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // スキル弾ID
            SkillBulletId = 2,
            // 振り子有効フラグ
            PendulumFlag = 3,
            // (直線移動時)重力係数
            GravityScale = 4,
            // 直線移動速度
            StraightSpeed = 5,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 名称
        private readonly string name;
        public string Name { get { return this.name; } }

        // スキル弾ID
        private readonly int skillBulletId;
        public int SkillBulletID { get { return this.skillBulletId; } }

        // 振り子有効フラグ
        private readonly bool pendulumFlag;
        public bool PendulumFlag { get { return this.pendulumFlag; } }
        // (直線移動時)重力係数
        private readonly float gravityScale;
        public float GravityScale { get { return this.gravityScale; } }

        // 直線移動速度
        private readonly float straightSpeed;
        public float StraightSpeed { get { return this.straightSpeed; } }

        public Skill3dManeuverGearMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.skillBulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId], 0);
                // Only the integer 1 sets the flag; 0, 2 or -1 all give false.
                this.pendulumFlag = Utility.TryParseInt(masterData[(int)Column.PendulumFlag], 0) == 1;
                this.gravityScale = Utility.TryParseFloat(masterData[(int)Column.GravityScale], 0.0f);
                this.straightSpeed = Utility.TryParseFloat(masterData[(int)Column.StraightSpeed], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Indexing the ID cell again only works when the row has at least one element; an
                // empty array would throw a second IndexOutOfRangeException here, hence the
                // separate Empty message. Example: a four-cell row fails at GravityScale (index
                // 4), and the message ends with the text of cell 0.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" Skill3dManeuverGearMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" Skill3dManeuverGearMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Same split as above: the row's ID text is quoted only when there is a cell to
                // quote.
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" Skill3dManeuverGearMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" Skill3dManeuverGearMasterData : Empty", e);
            }
        }

    }

}  // namespace Fenlaria.Common.Master
