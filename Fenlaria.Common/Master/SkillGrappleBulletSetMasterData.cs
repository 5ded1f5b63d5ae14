/*
 * Loads skill_grapple_bullet_sets.csv into a singleton master and groups the rows by grapple ID,
 * so that all child bullets tied to one grapple can be fetched as a list. ReadMasterData first
 * lets the base class fill masterData and then builds the grouping from those rows.
 * TryGetChildBulletSet reads that grouping and returns an empty list on a miss. Each row looks up
 * its child bullet in SkillBulletMasterClient when it is constructed, so that master must already
 * hold the referenced IDs.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// グラップル連動子弾マスター(共通).
    /// </summary>
    public sealed class SkillGrappleBulletSetMaster : FenlariaMaster<SkillGrappleBulletSetMasterData>
    {
        /// <summary>
        /// Created eagerly. The private constructor keeps this as the only instance.
        /// </summary>
        private static readonly SkillGrappleBulletSetMaster instance = new SkillGrappleBulletSetMaster();

        public override string Filename
        {
            get { return "skill_grapple_bullet_sets.csv"; }
        }

        /// <summary>
        /// インスタンス変数.
        /// </summary>
        public static SkillGrappleBulletSetMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// グラップルIDと子弾情報のリストのマッピング
        /// </summary>
        private Dictionary<int, List<SkillGrappleBulletSetMasterData>> grappleBulletSet = new Dictionary<int, List<SkillGrappleBulletSetMasterData>>();

        private SkillGrappleBulletSetMaster()
        {
        }

        /// <summary>
        /// マスターデータ作成.
        /// </summary>
        protected override Dictionary<int, SkillGrappleBulletSetMasterData> createMasterData()
        {
            return new Dictionary<int, SkillGrappleBulletSetMasterData>();
        }

        /// <summary>
        /// (全サーバ共通)マスターデータの読み込みします。
        /// </summary>
        /// <param name="filePath">マスターデータ格納先ファイル名</param>
        /// <returns>true:読み込み成功 false:読み込み失敗</returns>
        public override bool ReadMasterData(string filePath)
        {
            // A fresh map on each call means a reload starts from nothing. A failed base load
            // leaves the map empty.
            this.grappleBulletSet = new Dictionary<int, List<SkillGrappleBulletSetMasterData>>();
            if (base.ReadMasterData(filePath))
            {
                // For example, rows 1 and 2 with SkillGrappleID 7 and row 3 with SkillGrappleID 8
                // give two keys: 7 with two entries and 8 with one. The order within a list
                // follows the order in which masterData enumerates its rows.
                foreach (var i in this.masterData.Values)
                {
                    List<SkillGrappleBulletSetMasterData> value;
                    if (this.grappleBulletSet.TryGetValue(i.SkillGrappleID, out value))
                    {
                        value.Add(i);
                    }
                    else
                    {
                        value = new List<SkillGrappleBulletSetMasterData>();
                        value.Add(i);
                        this.grappleBulletSet.Add(i.SkillGrappleID, value);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 指定グラップルIDに登録されている子弾情報のリストを取得.
        /// </summary>
        /// <param name="skillGrappleID">グラップルID</param>
        /// <param name="list">結果リスト</param>
        /// <returns><c>true</c> if parse success; otherwise, <c>false</c>.</returns>
        public bool TryGetChildBulletSet(int skillGrappleID, out List<SkillGrappleBulletSetMasterData> list)
        {
            // The cached list is returned directly, so changes a caller makes to it persist for
            // all later lookups.
            if (this.grappleBulletSet.TryGetValue(skillGrappleID, out list))
            {
                return true;
            }
            else
            {
                // A miss gives a new empty list, so the caller can iterate the result without a
                // null check.
                list = new List<SkillGrappleBulletSetMasterData>();
                return false;
            }
        }
    }

    /// <summary>
    /// グラップル連動子弾マスターデータ.
    /// </summary>
    public class SkillGrappleBulletSetMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// カラム定義.
        /// </summary>
        protected enum Column : byte
        {
            /// <summary>
            /// A row has four fields, from Id at index 0 to TimeLag at index 3; a shorter row
            /// throws in the constructor.
            /// </summary>
            Id,
            SkillGrappleId,
            ChildBulletId,
            TimeLag,
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// 技ID.
        /// </summary>
        private readonly int skillGrappleId;

        /// <summary>
        /// 子弾攻撃判定ID.
        /// </summary>
        private readonly int childSkillBulletId;

        /// <summary>
        /// 発射タイミング.
        /// </summary>
        private readonly float timeLag;

        /// <summary>
        /// 子弾のマスター.
        /// </summary>
        private readonly SkillBulletMasterData childBullet;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// グラップルID.
        /// </summary>
        public int SkillGrappleID
        {
            get { return this.skillGrappleId; }
        }

        /// <summary>
        /// 子弾攻撃判定ID.
        /// </summary>
        public int ChildSkillBulletID
        {
            get { return this.childSkillBulletId; }
        }

        /// <summary>
        /// 発射タイミング.
        /// </summary>
        public float TimeLag
        {
            get { return this.timeLag; }
        }

        /// <summary>
        /// 子弾のマスター.
        /// </summary>
        public SkillBulletMasterData ChildBullet
        {
            get { return this.childBullet; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillGrappleBulletSetMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.skillGrappleId = Utility.TryParseInt(masterData[(int)Column.SkillGrappleId], 0);
                this.childSkillBulletId = Utility.TryParseInt(masterData[(int)Column.ChildBulletId], 0);
                // TimeLag is stored exactly as parsed, with no check on its sign or range.
                this.timeLag = Utility.TryParseFloat(masterData[(int)Column.TimeLag], 0);

                // The child bullet is resolved once, here. An ID that SkillBulletMasterClient does
                // not hold leaves ChildBullet with whatever that lookup writes, and nothing
                // updates it later.
                SkillBulletMasterClient.Instance.TryGetMasterData(this.ChildSkillBulletID, out this.childBullet);
            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // Field 0 identifies the row in the message unless the row is empty.
                    throw new IndexOutOfRangeException(" SkillGrappleBulletSetMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillGrappleBulletSetMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    // The original exception is kept as the inner exception.
                    throw new FormatException(" SkillGrappleBulletSetMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillGrappleBulletSetMasterData : Empty", e);
                }
            }
        }
    }
}
