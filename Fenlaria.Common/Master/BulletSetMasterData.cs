/*
 * Loads the rows of skill_bullet_sets.csv into a singleton master and groups them by skill ID, so
 * that all hit-judgment entries of one skill can be fetched together. ReadMasterData first lets
 * the base class fill masterData keyed by row ID. It then walks those rows and appends each one to
 * a per-skill list, which TryGetSkillBulletSet reads. Each row parses its own columns and, while
 * it is being constructed, looks up its bullet and offset records in SkillBulletMasterClient and
 * SkillBulletOffsetMaster. Those two masters must already hold the referenced IDs when this file
 * is read, because the readonly references are never filled in again later.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 攻撃判定セットマスター(共通).
    /// </summary>
    public sealed class SkillBulletSetMaster : FenlariaMaster<SkillBulletSetMasterData>
    {
        /// <summary>
        /// Created eagerly by the static initializer. The private constructor keeps this as the
        /// only instance, which callers reach through Instance.
        /// </summary>
        private static readonly SkillBulletSetMaster instance = new SkillBulletSetMaster();

        public override string Filename
        {
            get { return "skill_bullet_sets.csv"; }
        }

        public static SkillBulletSetMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// スキルと攻撃判定のリストのマッピング
        /// </summary>
        private Dictionary<int, List<SkillBulletSetMasterData>> skillBulletSet = new Dictionary<int, List<SkillBulletSetMasterData>>();

        private SkillBulletSetMaster()
        {
        }

        /// <summary>
        /// マスターデータ作成.
        /// </summary>
        protected override Dictionary<int, SkillBulletSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBulletSetMasterData>();
        }

        /// <summary>
        /// マスターデータの読み込み.
        /// </summary>
        /// <param name="filePath">マスターデータ格納先フォルダ</param>
        public override bool ReadMasterData(string filePath)
        {
            // The map is replaced with a fresh dictionary before loading, so a reload never
            // appends to lists left from an earlier load. If the base load fails, the map stays
            // empty and every lookup misses.
            this.skillBulletSet = new Dictionary<int, List<SkillBulletSetMasterData>>();
            if (base.ReadMasterData(filePath))
            {
                // The order of rows inside a skill's list follows the order in which masterData
                // enumerates them, not any timing column. For example, rows 10 and 11 that both
                // have SkillID 5 end up as one list of two under key 5.
                foreach (var i in this.masterData.Values)
                {
                    List<SkillBulletSetMasterData> value;
                    // The first row of a skill creates its list, and later rows with the same
                    // SkillID are appended to it, so many rows sharing one skill ID is the normal
                    // case here.
                    if (skillBulletSet.TryGetValue(i.SkillID, out value))
                    {
                        value.Add(i);
                    }
                    else
                    {
                        value = new List<SkillBulletSetMasterData>();
                        value.Add(i);
                        skillBulletSet.Add(i.SkillID, value);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定スキルに登録されている攻撃判定のリストを取得（攻撃用）.
        /// </summary>
        /// <param name="skillId">スキルID</param>
        /// <param name="list">結果リスト</param>
        /// <returns><c>true</c> if parse success; otherwise, <c>false</c>.</returns>
        public bool TryGetSkillBulletSet(int skillId, out List<SkillBulletSetMasterData> list)
        {
            // On a hit, the stored list itself is handed out. A caller that adds to it or removes
            // from it changes the cached grouping for every later caller.
            if (this.skillBulletSet.TryGetValue(skillId, out list))
            {
                return true;
            }
            else
            {
                // A miss yields a new empty list rather than null, so callers can iterate the
                // result without a null check. The false return is the only sign that the skill
                // has no entries.
                list = new List<SkillBulletSetMasterData>();
                return false;
            }
        }
    }

    /// <summary>
    /// 攻撃判定セットマスターデータ.
    /// </summary>
    public class SkillBulletSetMasterData : IFenlariaMasterData, IBulletSetMasterData
    {
        /// <summary>
        /// カラム定義.
        /// </summary>
        protected enum Column : byte
        {
            /// <summary>
            /// These members are the field indexes of a CSV row. Name is never read but still takes
            /// slot 1, so adding a column to the file means adding an enum member at the same
            /// position, or every later index shifts.
            /// </summary>
            Id = 0,
            Name,
            SkillId,
            SkillBulletId,
            SkillBulletOffsetId,
            ShotTiming,
            TargetPositionTming,
            AbortFlag,
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// 技ID.
        /// </summary>
        private readonly int skillId;

        /// <summary>
        /// 攻撃判定ID.
        /// </summary>
        private readonly int bulletId;

        /// <summary>
        /// 攻撃判定オフセットID.
        /// </summary>
        protected readonly int bulletOffsetId;

        /// <summary>
        /// 発射タイミング.
        /// </summary>
        private readonly float shotTiming;

        /// <summary>
        /// 着弾タイミング.
        /// </summary>
        private readonly float targetPositionTiming;

        /// <summary>
        /// 攻撃判定の消失フラグ(true:攻撃判定が着弾時に消失、false:貫通して存在する).
        /// </summary>
        private readonly bool abortFlag;

        /// <summary>
        /// 攻撃判定マスター.
        /// </summary>
        private readonly SkillBulletMasterData bullet;

        /// <summary>
        /// 攻撃判定位置オフセットマスター.
        /// </summary>
        private readonly SkillBulletOffsetMasterData bulletOffset;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// 技ID.
        /// </summary>
        public int SkillID
        {
            get { return this.skillId; }
        }

        /// <summary>
        /// 攻撃判定ID.
        /// </summary>
        public int BulletID
        {
            get { return this.bulletId; }
        }

        /// <summary>
        /// 攻撃判定オフセットID.
        /// </summary>
        public int BulletOffsetID
        {
            get { return this.bulletOffsetId; }
        }

        /// <summary>
        /// 発射タイミング.
        /// </summary>
        public float ShotTiming
        {
            get { return this.shotTiming; }
        }

        /// <summary>
        /// 着弾タイミング.
        /// </summary>
        public float TargetPositionTming
        {
            get { return this.targetPositionTiming; }
        }

        /// <summary>
        /// 攻撃判定の消失フラグ(true:攻撃判定が着弾時に消失、false:貫通して存在する).
        /// </summary>
        public bool AbortFlag
        {
            get { return this.abortFlag; }
        }

        /// <summary>
        /// 攻撃判定マスター.
        /// </summary>
        public SkillBulletMasterData Bullet
        {
            get { return this.bullet; }
        }

        /// <summary>
        /// 攻撃判定位置オフセットマスター.
        /// </summary>
        public SkillBulletOffsetMasterData BulletOffset
        {
            get { return this.bulletOffset; }
        }

        /// <summary>
        /// 追跡フラグ.
        /// </summary>
        public bool TraceFlag { get { return false; } }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillBulletSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.skillId = Utility.TryParseInt(masterData[(int)Column.SkillId], 0);
                this.bulletId = Utility.TryParseInt(masterData[(int)Column.SkillBulletId], 0);
                this.bulletOffsetId = Utility.TryParseInt(masterData[(int)Column.SkillBulletOffsetId], 0);
                this.shotTiming = Utility.TryParseFloat(masterData[(int)Column.ShotTiming], 0);
                this.targetPositionTiming = Utility.TryParseFloat(masterData[(int)Column.TargetPositionTming], 0);
                // Only a cell that parses to exactly 1 sets the flag. A value of 0, 2 or any other
                // number leaves AbortFlag false.
                this.abortFlag = Utility.TryParseInt(masterData[(int)Column.AbortFlag], 0) == 1;

                // Both references are resolved once, here. A BulletID or BulletOffsetID that the
                // lookup does not find leaves whatever that lookup writes to its out argument, and
                // nothing resolves it again afterwards.
                SkillBulletMasterClient.Instance.TryGetMasterData(this.BulletID, out this.bullet);
                SkillBulletOffsetMaster.Instance.TryGetMasterData(this.BulletOffsetID, out this.bulletOffset);
            }
            catch (IndexOutOfRangeException e)
            {
                // A row too short for any column ends up here. If the row has at least one field,
                // field 0 is put into the message to identify the row. An empty row gets the Empty
                // message instead, because reading field 0 of it would throw again inside the
                // handler.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" SkillBulletSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillBulletSetMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                // Format errors are rewrapped the same way, with the original exception kept as
                // the inner exception.
                if (masterData.Length != 0)
                {
                    throw new FormatException(" SkillBulletSetMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillBulletSetMasterData : Empty", e);
                }
            }
        }
    }
}
