/*
 * Loads object_parameters.csv into per-object combat and reward values through the shared master
 * base. Its TryGetMasterData override differs from the base: when an ID is missing it hands back a
 * default-built record while still returning false, so callers such as ObjectMasterData always
 * receive a usable record. Each CSV record also derives, from its hit points, the damage reduction
 * granted per decrease point.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// オブジェクトパラメータマスタ
    /// </summary>
    public sealed class ObjectParameterMaster : FenlariaMaster<ObjectParameterMasterData>
    {
        #region SingletonPattern

        private static readonly ObjectParameterMaster instance = new ObjectParameterMaster();

        #endregion


        #region Properties

        override public string Filename { get { return "object_parameters.csv"; } }
        public static ObjectParameterMaster Instance { get { return ObjectParameterMaster.instance; } }

        #endregion


        #region Constructor

        ObjectParameterMaster()
            : base()
        {
        }

        #endregion


        #region Method

        override protected Dictionary<int, ObjectParameterMasterData> createMasterData()
        {
            return new Dictionary<int, ObjectParameterMasterData>();
        }

        /// <summary>
        /// On a miss, data becomes a new default record rather than staying empty, so the false
        /// result is the only sign that the ID was unknown.
        /// </summary>
        public override bool TryGetMasterData(int id, out ObjectParameterMasterData data)
        {
            if (base.TryGetMasterData(id, out data))
            {
                return true;
            }
            data = new ObjectParameterMasterData();
            return false;
        }

        #endregion
    }



    /// <summary>
    /// オブジェクトパラメータマスタデータ
    /// </summary>
    public class ObjectParameterMasterData : IFenlariaMasterData
    {
        #region Enumerations

        /// <summary>
        /// Six unused resist and weak columns stay in place so Experience, Money and DecreasePoint
        /// read positions 12, 13 and 14. Each row therefore needs at least 15 columns.
        /// </summary>
        protected enum Column : byte
        {
            Id,
            Name,
            HitPoint,
            Attack,
            Defense,
            MagicDefense,
            _not_used_ResistAttribute1,
            _not_used_ResistAttribute2,
            _not_used_ResistAttribute3,
            _not_used_WeakAttribute1,
            _not_used_WeakAttribute2,
            _not_used_WeakAttribute3,
            Experience,
            Money,
            DecreasePoint
        };

        #endregion


        #region Variables

        readonly int id;
        readonly string name;
        readonly int hitPoint;
        readonly int attack;
        readonly int defense;
        readonly int magicDefense;
        readonly int experience;
        readonly int money;
        readonly int decreasePoint;                 // 攻撃を受けた時にダメージ減少ポイントを付与する
        /// <summary>
        /// Derived rather than read from the CSV. It stays 0 when DecreasePoint is 0 or less.
        /// </summary>
        readonly int damagePerDecreasePoint;        // ダメージ減少ポイント１所持あたりのダメージ減少値

        #endregion


        #region Properties

        public int ID { get { return this.id; } }
        public string Name { get { return this.name; } }
        public int HitPoint { get { return this.hitPoint; } }
        public int Attack { get { return this.attack; } }
        public int Defense { get { return this.defense; } }
        public int MagicDefense { get { return this.magicDefense; } }
        public int Experience { get { return this.experience; } }
        public int Money { get { return this.money; } }
        public int DecreasePoint { get { return this.decreasePoint; } }
        public int DamagePerDecreasePoint { get { return this.damagePerDecreasePoint; } }

        #endregion


        #region Constructors

        /// <summary>
        /// Default record used for unknown IDs. Everything is zero or empty except Attack, and
        /// damagePerDecreasePoint is never assigned, so it keeps int's default of 0.
        /// </summary>
        public ObjectParameterMasterData()
        {
            this.id = 0;
            this.name = "";
            this.hitPoint = 0;
            this.attack = 100; // objectはデフォルト100とする
            this.defense = 0;
            this.magicDefense = 0;
            this.experience = 0;
            this.money = 0;
            this.decreasePoint = 0;
        }

        public ObjectParameterMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
                this.hitPoint = Utility.TryParseInt(masterData[(byte)Column.HitPoint], 0);
                // The CSV path passes 0 as the fallback for Attack, unlike the 100 set by the
                // parameterless constructor.
                this.attack = Utility.TryParseInt(masterData[(byte)Column.Attack], 0);
                this.defense = Utility.TryParseInt(masterData[(byte)Column.Defense], 0);
                this.magicDefense = Utility.TryParseInt(masterData[(byte)Column.MagicDefense], 0);
                this.experience = Utility.TryParseInt(masterData[(byte)Column.Experience], 0);
                this.money = Utility.TryParseInt(masterData[(byte)Column.Money], 0);
                this.decreasePoint = Utility.TryParseInt(masterData[(byte)Column.DecreasePoint], 0);
                // Hit points divided by decrease points and rounded down, computed only when
                // DecreasePoint is positive. For example, HitPoint 1000 with DecreasePoint 3 gives
                // 333, and DecreasePoint 0 gives 0.
                this.damagePerDecreasePoint = (this.decreasePoint > 0) ? (int)System.Math.Floor((double)this.HitPoint / this.DecreasePoint) : 0;
            }
            catch (IndexOutOfRangeException e)
            {
                // Reports the first column, or "Empty", and keeps the original exception as the
                // inner one.
                throw new IndexOutOfRangeException(" ObjectParameterMasterData:Num Of Column Error " + (masterData.Length == 0 ? "Empty" : masterData[0]), e);
            }
            catch (FormatException e)
            {
                if (masterData.Length == 0)
                {
                    throw new FormatException(" ObjectParameterMasterData : Empty", e);
                }
                throw new FormatException(" ObjectParameterMasterData : " + masterData[0], e);
            }
        }

        #endregion
    }
}
