/*
 * Loads the skill bullet table, each record built from a row of at least 39 cells. A row covers
 * the bullet type, timers, speed, effect and sound file names, return motion, hit reactions and
 * two scripts. The master adds only its file name and singleton to the base loading, so records
 * are found by ID. Numbers are parsed through Utility with a default argument per field: most use
 * 0, while CollisionRatio uses 100, the type uses Normal and the attack target uses Enemy. The
 * constructor resolves the blow pattern from SkillBlowPatternMaster, so that table has to be
 * loaded first. The scripts are kept as text and passed to a caller-supplied compiler only on
 * request.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// SkillBulletBulletSetMasterData reads Instance during its own construction, so this master
    /// must be loaded before the bullet set table.
    /// </summary>
    public sealed class SkillBulletMasterClient : FenlariaMaster<SkillBulletMasterData>
    {
        protected override Dictionary<int, SkillBulletMasterData> createMasterData()
        {
            return new Dictionary<int, SkillBulletMasterData>();
        }

        public override string Filename { get { return "skill_bullets.csv"; } }

        // 古典的BeforeFieldInit型でのSingleton
        private static readonly SkillBulletMasterClient instance = new SkillBulletMasterClient();
        public static SkillBulletMasterClient Instance { get { return SkillBulletMasterClient.instance; } }

        private SkillBulletMasterClient()
        {
        }
    }

    /// <summary>
    /// スキル弾マスタデータ
    /// </summary>
    public class SkillBulletMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// 弾種別
        /// </summary>
        public enum BulletType : byte
        {
            Normal = 1,

            Pierce = 2,

            Birth = 3,

            SelfNormal = 4,

            SelfPierce = 5,

            FallNormal = 6,

            FallPierce = 7,

            WallPierce = 8,

            Nearest = 9,

            WallAlong = 10,
        }

        /// <summary>
        /// 攻撃対象
        /// </summary>
        public enum AttackType : byte
        {
            /// <summary>なし</summary>
            None = 0,

            /// <summary>敵のみ</summary>
            Enemy = 1,

            /// <summary>自軍のみ</summary>
            Friend = 2,

            /// <summary>両方</summary>
            All = 3,
        }

        protected enum Column : byte
        {
            // ID
            Id = 0,
            // 名称
            Name = 1,
            // 説明
            Description = 2,
            // 弾種別
            BulletType = 3,
            // 攻撃到達距離
            Range = 4,
            // 始動当たり開始タイマー
            CollisionStartTimer = 5,
            // 始動当たり消滅タイマー
            CollisionEndTimer = 6,
            // 弾消滅タイマー
            DestroyTimer = 7,
            // 弾速度
            Speed = 8,
            // ホーミング開始熟練度(0は誘導無し)
            Homing = 9,
            // 始動当たり倍率
            CollisionRatio = 10,
            // 弾発射エフェクトアセットパス
            FileAssetPath = 11,
            // 弾発射エフェクトファイル名
            File = 12,
            // 弾発射エフェクト接続位置(ボーン名)
            AttachNull = 13,
            // 攻撃対象
            AttackType = 14,
            // 攻撃属性(Attribute.ID)
            _not_used_AttributeId = 15,
            // 軌道派生VM(弾同士用)
            Script = 16,
            // 軌道派生VM(弾→自身用)
            CasterScript = 17,
            // 発射音ファイル名
            ShotSeFile = 18,
            // 通過音ファイル名
            PassSeFile = 19,
            // 弾戻り時間
            BackTime = 20,
            // 弾戻り方向x
            BackDirectionX = 21,
            // 弾戻り方向y
            BackDirectionY = 22,
            // 弾戻り速度
            BackSpeed = 23,
            // 弾戻り加速度
            BackAccel = 24,
            // 弾の戻り開始時間遅れ（秒)
            BackTimeLag = 25,
            // 消滅エフェクトアセットパス
            LostFileAssetPath = 26,
            // 消滅エフェクトファイル名
            LostFile = 27,
            // 消滅音ファイル名
            LostSeFile = 28,
            // ヒットエフェクトアセットパス  
            HitFileAssetPath = 29,
            // ヒットエフェクトファイル名
            HitFile = 30,
            // ヒット音ファイル名
            HitSeFile = 31,
            // よろけ値
            Falter = 32,
            // ダウン値
            Down = 33,
            // ブローパターンID
            BlowPatternId = 34,
            // ヒット間隔
            HitInterval = 35,
            // クリティカル判定加算値
            Critical = 36,
            // 消滅出来るか
            IsVanishable = 37,
            // 弾の始動位置回転Z
            VerticalAngle = 38,
        }

        // ID
        private readonly int id;

        public int ID
        {
            get
            {
                return this.id;
            }
        }

        // 名称
        private readonly string name;

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        // 説明
        private readonly string description;

        public string Description
        {
            get
            {
                return this.description;
            }
        }

        // 弾種別
        private readonly BulletType bulletType;

        public BulletType Type
        {
            get
            {
                return this.bulletType;
            }
        }

        // 攻撃到達距離
        private readonly byte range;

        /// <summary>
        /// Stored as a byte, so this value always lies between 0 and 255.
        /// </summary>
        public byte Range
        {
            get
            {
                return this.range;
            }
        }

        // 始動当たり開始タイマー
        private readonly float collisionStartTimer;

        public float CollisionStartTimer
        {
            get
            {
                return this.collisionStartTimer;
            }
        }

        // 始動当たり消滅タイマー
        private readonly float collisionEndTimer;

        public float CollisionEndTimer
        {
            get
            {
                return this.collisionEndTimer;
            }
        }

        // 弾消滅タイマー
        private readonly float destroyTimer;

        public float DestroyTimer
        {
            get
            {
                return this.destroyTimer;
            }
        }

        // 弾速度
        private readonly byte speed;

        /// <summary>
        /// Also a byte, limited to 0 to 255 like Range.
        /// </summary>
        public byte Speed
        {
            get
            {
                return this.speed;
            }
        }

        // ホーミング開始熟練度(0は誘導無し)
        private readonly int homing;

        public int Homing
        {
            get
            {
                return this.homing;
            }
        }

        // 始動当たり倍率
        private readonly int collisionRatio;

        public int CollisionRatio
        {
            get
            {
                return this.collisionRatio;
            }
        }

        // 弾発射エフェクトアセットパス
        private readonly string fileAssetPath;

        public string FileAssetPath
        {
            get
            {
                return this.fileAssetPath;
            }
        }

        // 弾発射エフェクトファイル名
        private readonly string file;

        public string File
        {
            get
            {
                return file;
            }
        }

        // 弾発射エフェクト接続位置(ボーン名)
        private readonly string attachNull;

        public string AttachNull
        {
            get
            {
                return this.attachNull;
            }
        }

        // 攻撃対象
        private readonly AttackType attackType;

        /// <summary>
        /// Cast straight from the parsed integer, so a number outside 0 to 3 yields an unnamed
        /// AttackType.
        /// </summary>
        public AttackType Attacktype
        {
            get
            {
                return this.attackType;
            }
        }

        protected readonly int bulletOffsetId;

        public int BulletOffsetID
        {
            get
            {
                return this.bulletOffsetId;
            }
        }

        // 軌道派生VM(弾同士用)
        private readonly string hitScript;

        /// <summary>
        /// Raw script text read from the Script cell; it is turned into anything else only when
        /// CompileHitScript is called.
        /// </summary>
        public string HitScript
        {
            get
            {
                return this.hitScript;
            }
        }

        // 軌道派生VM(弾→自身用)
        private readonly string casterScript;

        public string CasterScript
        {
            get
            {
                return this.casterScript;
            }
        }

        // 発射SE
        private readonly string shotSeFile;

        public string ShotSeFile
        {
            get
            {
                return this.shotSeFile;
            }
        }

        // 通過SE
        private readonly string passSeFile;

        public string PassSeFile
        {
            get
            {
                return this.passSeFile;
            }
        }

        // 弾戻り時間
        private readonly float backTime;

        public float BackTime
        {
            get
            {
                return this.backTime;
            }
        }

        // 弾戻り方向x
        private readonly float backDirectionX;

        public float BackDirectionX
        {
            get
            {
                return this.backDirectionX;
            }
        }

        // 弾戻り方向y
        private readonly float backDirectionY;

        public float BackDirectionY
        {
            get
            {
                return this.backDirectionY;
            }
        }

        public float BackDirection
        {
            get
            {
                return backDirectionY;
            }
        }

        // 弾戻り速度
        private readonly float backSpeed;

        public float BackSpeed
        {
            get
            {
                return this.backSpeed;
            }
        }

        // 弾戻り加速度
        private readonly float backAccel;

        public float BackAccel
        {
            get
            {
                return this.backAccel;
            }
        }

        // 弾の戻り開始時間遅れ（秒)
        private readonly float backTimeLag;

        public float BackTimeLag
        {
            get
            {
                return this.backTimeLag;
            }
        }

        // 消滅エフェクトアセットパス
        private readonly string lostFileAssetPath;

        public string LostFileAssetPath
        {
            get
            {
                return this.lostFileAssetPath;
            }
        }

        // 消滅エフェクトファイル名
        private readonly string lostFile;

        public string LostFile
        {
            get
            {
                return this.lostFile;
            }
        }

        // 消滅SE
        private readonly string lostSeFile;

        public string LostSeFile
        {
            get
            {
                return this.lostSeFile;
            }
        }

        // ヒットエフェクトアセットパス
        private readonly string hitFileAssetPath;

        public string HitFileAssetPath
        {
            get
            {
                return this.hitFileAssetPath;
            }
        }

        // ヒットエフェクトファイル名
        private readonly string hitFile;

        public string HitFile
        {
            get
            {
                return this.hitFile;
            }
        }

        // ヒットSE
        private readonly string hitSeFile;

        public string HitSeFile
        {
            get
            {
                return this.hitSeFile;
            }
        }
        // よろけ値
        private readonly int falter;

        public int Falter
        {
            get
            {
                return this.falter;
            }
        }

        // ダウン値
        private readonly int down;

        public int Down
        {
            get
            {
                return this.down;
            }
        }

        // ブローパターンID
        private readonly int blowPatternId;

        /// <summary>
        /// Holds only the ID from the table; the resolved record is exposed through BlowPattern.
        /// </summary>
        public int BlowPatternID
        {
            get
            {
                return this.blowPatternId;
            }
        }

        // ヒット間隔
        private readonly float hitInterval;

        public float HitInterval
        {
            get
            {
                return this.hitInterval;
            }
        }

        // クリティカル判定加算値
        private readonly int critical;

        public int Critical
        {
            get
            {
                return this.critical;
            }
        }

        // 消滅出来るか
        private readonly bool isVanishable;

        public bool IsVanishable
        {
            get
            {
                return this.isVanishable;
            }
        }

        // 弾の始動位置回転Z
        private readonly int verticalAngle;

        public int VerticalAngle
        {
            get
            {
                return this.verticalAngle;
            }
        }

        /// <summary>
        /// Resolved once in the constructor from BlowPatternID; a later reload of the blow pattern
        /// table does not update it.
        /// </summary>
        private readonly SkillBlowPatternMasterData blowPattern;
        public SkillBlowPatternMasterData BlowPattern { get { return this.blowPattern; } }


        /// <summary>
        /// Cells are read by Column index up to index 38. A short row stops at its first missing
        /// cell, for example a 30-cell row at HitFile (index 30), and is reported with its ID text.
        /// </summary>
        public SkillBulletMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                // Text cells such as names, descriptions, file names and scripts are stored
                // exactly as the row holds them, with no trimming or checks.
                this.name = masterData[(int)Column.Name];
                this.description = masterData[(int)Column.Description];
                // Normal is the default argument here. The parsed number is cast without being
                // compared with the listed members.
                this.bulletType = (BulletType)Utility.TryParseInt(masterData[(int)Column.BulletType], (int)BulletType.Normal);
                this.range = Utility.TryParseByte(masterData[(int)Column.Range], 0);
                // The collision window and the destroy time are parsed independently; nothing here
                // checks that the start precedes the end or that either precedes destruction.
                this.collisionStartTimer = Utility.TryParseFloat(masterData[(int)Column.CollisionStartTimer], 0.0f);
                this.collisionEndTimer = Utility.TryParseFloat(masterData[(int)Column.CollisionEndTimer], 0.0f);
                this.destroyTimer = Utility.TryParseFloat(masterData[(int)Column.DestroyTimer], 0.0f);
                this.speed = Utility.TryParseByte(masterData[(int)Column.Speed], 0);
                this.homing = Utility.TryParseInt(masterData[(int)Column.Homing], 0);
                // 100 is passed as the default argument here, where most numeric fields pass 0.
                this.collisionRatio = Utility.TryParseInt(masterData[(int)Column.CollisionRatio], 100);
                this.fileAssetPath = masterData[(int)Column.FileAssetPath];
                this.file = masterData[(int)Column.File];
                this.attachNull = masterData[(int)Column.AttachNull];
                // Enemy is the default argument here, not None.
                this.attackType = (AttackType)Utility.TryParseInt(masterData[(int)Column.AttackType], (int)AttackType.Enemy);
                this.hitScript = masterData[(int)Column.Script];
                this.casterScript = masterData[(int)Column.CasterScript];
                this.shotSeFile = masterData[(int)Column.ShotSeFile];
                this.passSeFile = masterData[(int)Column.PassSeFile];
                // The return motion values (time, direction, speed, acceleration and start delay)
                // all take 0.0f as the default argument.
                this.backTime = Utility.TryParseFloat(masterData[(int)Column.BackTime], 0.0f);
                this.backDirectionX = Utility.TryParseFloat(masterData[(int)Column.BackDirectionX], 0.0f);
                this.backDirectionY = Utility.TryParseFloat(masterData[(int)Column.BackDirectionY], 0.0f);
                this.backSpeed = Utility.TryParseFloat(masterData[(int)Column.BackSpeed], 0.0f);
                this.backAccel = Utility.TryParseFloat(masterData[(int)Column.BackAccel], 0.0f);
                this.backTimeLag = Utility.TryParseFloat(masterData[(int)Column.BackTimeLag], 0.0f);
                this.lostFileAssetPath = masterData[(int)Column.LostFileAssetPath];
                this.lostFile = masterData[(int)Column.LostFile];
                this.lostSeFile = masterData[(int)Column.LostSeFile];
                this.hitFileAssetPath = masterData[(int)Column.HitFileAssetPath];
                this.hitFile = masterData[(int)Column.HitFile];
                this.hitSeFile = masterData[(int)Column.HitSeFile];
                this.falter = Utility.TryParseInt(masterData[(int)Column.Falter], 0);
                this.down = Utility.TryParseInt(masterData[(int)Column.Down], 0);
                this.blowPatternId = Utility.TryParseInt(masterData[(int)Column.BlowPatternId], 0);
                this.hitInterval = Utility.TryParseFloat(masterData[(int)Column.HitInterval], 0.0f);
                this.critical = Utility.TryParseInt(masterData[(int)Column.Critical], 0);
                // Only the integer 1 makes the bullet vanishable; any other number gives false.
                this.isVanishable = Utility.TryParseInt(masterData[(int)Column.IsVanishable], 0) == 1;
                this.verticalAngle = Utility.TryParseInt(masterData[(int)Column.VerticalAngle], 0);
                // The return value is ignored, so an unknown BlowPatternID does not fail the row,
                // and blowPattern stays as TryGetMasterData leaves it. SkillBlowPatternMaster must
                // already be loaded for this lookup to find anything.
                SkillBlowPatternMaster.Instance.TryGetMasterData(this.BlowPatternID, out this.blowPattern);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The ID cell can only be quoted when the row is not empty; a zero-length row
                // would throw again on that index, so it gets the Empty message.
                if (masterData.Length != 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillBulletMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                throw new System.IndexOutOfRangeException(" SkillBulletMasterData:Num Of Column Error Empty", e);
            }
            catch (System.FormatException e)
            {
                // Same split for format errors: the ID text when present, Empty otherwise.
                if (masterData.Length != 0)
                {
                    throw new System.FormatException(" SkillBulletMasterData : " + masterData[(int)Column.Id], e);
                }
                throw new System.FormatException(" SkillBulletMasterData : Empty", e);
            }
        }

        /// <summary>
        /// hitScriptのコンパイルは時間がかかるので、必要な時まで遅延させる
        /// </summary>
        public void CompileHitScript(Action<int, string> compiler)
        {
            // Passes this record's ID together with the stored script text. Nothing is cached
            // here, so each call runs the compiler again, and a null compiler raises
            // NullReferenceException.
            compiler(this.ID, this.hitScript);
        }

        /// <summary>
        /// casterScriptのコンパイルは時間がかかるので、必要な時まで遅延させる
        /// </summary>
        public void CompileCasterScript(Action<int, string> compiler)
        {
            // Works like CompileHitScript, but with the text read from the CasterScript cell.
            compiler(this.ID, this.casterScript);
        }
    }

}  // namespace Fenlaria.Common.Master
