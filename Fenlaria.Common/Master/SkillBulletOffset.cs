/*
 * Holds the bullet offset table: each row gives an ID, a name, a position and a rotation, each
 * split into x, y and z and parsed with 0.0f as the default argument. The master adds only its
 * file name and singleton to the base loading, so records are found by ID.
 * SkillBulletBulletSetMasterData resolves its BulletOffsetID through Instance while it is being
 * constructed. This table therefore has to be loaded before the bullet set table for those
 * references to be found.
 */
namespace Fenlaria.Common.Master
{
    public sealed class SkillBulletOffsetMaster : FenlariaMaster<SkillBulletOffsetMasterData>
    {
        protected override System.Collections.Generic.Dictionary<int, SkillBulletOffsetMasterData> createMasterData()
        {
            return new System.Collections.Generic.Dictionary<int, SkillBulletOffsetMasterData>();
        }

        public override string Filename { get { return "skill_bullet_offsets.csv"; } }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillBulletOffsetMaster instance = new SkillBulletOffsetMaster();
        /// <summary>
        /// The one shared instance; the private constructor below prevents any other from being
        /// created.
        /// </summary>
        public static SkillBulletOffsetMaster Instance { get { return SkillBulletOffsetMaster.instance; } }

        private SkillBulletOffsetMaster()
        {
        }
    }

    /// <summary>
    /// スキル弾オフセットマスタデータ
    /// </summary>
    public class SkillBulletOffsetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Zero-based cell indices within a CSV row: position in cells 2 to 4, rotation in cells 5
        /// to 7.
        /// </summary>
        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // 座標X
            PositionX = 2,
            // 座標Y
            PositionY = 3,
            // 座標Z
            PositionZ = 4,
            // ロールX
            RotationX = 5,
            // ロールY
            RotationY = 6,
            // ロールZ
            RotationZ = 7,
        }

        // ID
        private readonly int id;
        public int ID { get { return this.id; } }

        // 名称
        private readonly string name;
        public string Name { get { return this.name; } }

        // 座標X
        private readonly float positionX;
        public float PositionX { get { return this.positionX; } }

        // 座標Y
        private readonly float positionY;
        public float PositionY { get { return this.positionY; } }

        // 座標Z
        private readonly float positionZ;
        public float PositionZ { get { return this.positionZ; } }

        // ロールX
        private readonly float rotationX;
        public float RotationX { get { return this.rotationX; } }

        // ロールY
        private readonly float rotationY;
        public float RotationY { get { return this.rotationY; } }

        // ロールZ
        private readonly float rotationZ;
        public float RotationZ { get { return this.rotationZ; } }

        /// <summary>
        /// Reads the eight cells by Column index. A row with fewer cells fails at the first missing
        /// index, for example a five-cell row at RotationX (index 5), and is reported with its ID
        /// text.
        /// </summary>
        public SkillBulletOffsetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.positionX = Utility.TryParseFloat(masterData[(int)Column.PositionX], 0.0f);
                this.positionY = Utility.TryParseFloat(masterData[(int)Column.PositionY], 0.0f);
                this.positionZ = Utility.TryParseFloat(masterData[(int)Column.PositionZ], 0.0f);
                this.rotationX = Utility.TryParseFloat(masterData[(int)Column.RotationX], 0.0f);
                this.rotationY = Utility.TryParseFloat(masterData[(int)Column.RotationY], 0.0f);
                this.rotationZ = Utility.TryParseFloat(masterData[(int)Column.RotationZ], 0.0f);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The first cell is quoted only if the row has one; an empty row would throw again
                // on that index, so it gets the Empty message.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletOffsetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillBulletOffsetMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Format errors follow the same split, quoting the ID text when the row is not
                // empty.
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillBulletOffsetMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillBulletOffsetMasterData : Empty", e);
            }
        }
    }

}  // namespace Fenlaria.Common.Master
