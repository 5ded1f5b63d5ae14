/*
 * Loads skill_effects.csv into a singleton master and turns each row into an immutable record
 * describing one effect. A record holds the asset to play, the node to attach it to, whether it
 * loops and attaches, a position and rotation offset, and three sound file names. Loading and
 * lookup by ID come entirely from FenlariaMaster; this subclass only names the file and supplies
 * an empty dictionary through createMasterData. Each record's constructor reads columns at the
 * positions given by its Column enum and rewraps index or format errors with the row's first
 * field.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// スキルエフェクトマスター(共通).
    /// </summary>
    public sealed class SkillEffectMaster : FenlariaMaster<SkillEffectMasterData>
    {
        /// <summary>
        /// Created eagerly, and it is the only instance because the constructor is private.
        /// </summary>
        private static readonly SkillEffectMaster instance = new SkillEffectMaster();

        public override string Filename
        {
            get { return "skill_effects.csv"; }
        }

        public static SkillEffectMaster Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// This master adds no lookups of its own; rows are loaded and keyed by ID through the base
        /// FenlariaMaster.
        /// </summary>
        private SkillEffectMaster()
        {
        }

        /// <summary>
        /// マスターデータ作成.
        /// </summary>
        protected override Dictionary<int, SkillEffectMasterData> createMasterData()
        {
            // Each call returns a new empty dictionary, so the store it produces never carries
            // rows from an earlier load.
            return new Dictionary<int, SkillEffectMasterData>();
        }
    }

    /// <summary>
    /// スキルエフェクトマスターデータ.
    /// </summary>
    public class SkillEffectMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// The 17 members map to field indexes 0 to 16, so a row needs at least 17 fields.
        /// Description and FileAssetPath are read as plain strings, like the name and file columns.
        /// </summary>
        protected enum Column : byte
        {
            Id,
            Name,
            Description,
            FileAssetPath,
            File,
            AttachNull,
            IsLoop,
            IsAttach,
            OffsetPositionX,
            OffsetPositionY,
            OffsetPositionZ,
            OffsetRotationX,
            OffsetRotationY,
            OffsetRotationZ,
            BornSeFile,
            PassSeFile,
            LostSeFile,
        }

        /// <summary>
        /// ID.
        /// </summary>
        private readonly int id;

        /// <summary>
        /// 名前.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// 説明.
        /// </summary>
        private readonly string description;

        /// <summary>
        /// Raw text of the FileAssetPath column, stored without any parsing or checking.
        /// </summary>
        private readonly string fileAssetPath;

        /// <summary>
        /// ファイル名.
        /// </summary>
        private readonly string file;

        /// <summary>
        /// アタッチ先ノードID.
        /// </summary>
        private readonly string attachNull;

        /// <summary>
        /// ループ再生するかどうか.
        /// </summary>
        private readonly bool isLoop;

        /// <summary>
        /// アタッチするかどうか.
        /// </summary>
        private readonly bool isAttach;

        /// <summary>
        /// X軸方向のオフセット値.
        /// </summary>
        private readonly float offsetPositionX;

        /// <summary>
        /// Y軸方向のオフセット値.
        /// </summary>
        private readonly float offsetPositionY;

        /// <summary>
        /// Z軸方向のオフセット値.
        /// </summary>
        private readonly float offsetPositionZ;

        /// <summary>
        /// X軸方向の回転値.
        /// </summary>
        private readonly float offsetRotationX;

        /// <summary>
        /// Y軸方向の回転値.
        /// </summary>
        private readonly float offsetRotationY;

        /// <summary>
        /// Z軸方向の回転値.
        /// </summary>
        private readonly float offsetRotationZ;

        /// <summary>
        /// 生成されたときに再生するSEのファイル名.
        /// </summary>
        private readonly string bornSeFile;

        /// <summary>
        /// アニメーションが終わる前に破棄された際に再生するSEのファイル名.
        /// </summary>
        private readonly string passSeFile;

        /// <summary>
        /// アニメーションが終わった際に再生するSEのファイル名.
        /// </summary>
        private readonly string lostSeFile;

        /// <summary>
        /// ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// 名前.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// 説明.
        /// </summary>
        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Returns the FileAssetPath cell exactly as it was read.
        /// </summary>
        public string FileAssetPath
        {
            get { return this.fileAssetPath; }
        }

        /// <summary>
        /// ファイル名.
        /// </summary>
        public string File
        {
            get { return this.file; }
        }

        /// <summary>
        /// アタッチ先ノードID.
        /// </summary>
        public string AttachNull
        {
            get { return this.attachNull; }
        }

        /// <summary>
        /// ループ再生するかどうか.
        /// </summary>
        public bool IsLoop
        {
            get { return this.isLoop; }
        }

        /// <summary>
        /// アタッチするかどうか.
        /// </summary>
        public bool IsAttach
        {
            get { return this.isAttach; }
        }

        /// <summary>
        /// X軸方向のオフセット値.
        /// </summary>
        public float OffsetPositionX
        {
            get { return this.offsetPositionX; }
        }

        /// <summary>
        /// Y軸方向のオフセット値.
        /// </summary>
        public float OffsetPositionY
        {
            get { return this.offsetPositionY; }
        }

        /// <summary>
        /// Z軸方向のオフセット値.
        /// </summary>
        public float OffsetPositionZ
        {
            get { return this.offsetPositionZ; }
        }

        /// <summary>
        /// X軸方向の回転値.
        /// </summary>
        public float OffsetRotationX
        {
            get { return this.offsetRotationX; }
        }

        /// <summary>
        /// Y軸方向の回転値.
        /// </summary>
        public float OffsetRotationY
        {
            get { return this.offsetRotationY; }
        }

        /// <summary>
        /// Z軸方向の回転値.
        /// </summary>
        public float OffsetRotationZ
        {
            get { return this.offsetRotationZ; }
        }

        /// <summary>
        /// 生成されたときに再生するSEのファイル名.
        /// </summary>
        public string BornSeFile
        {
            get { return this.bornSeFile; }
        }

        /// <summary>
        /// アニメーションが終わる前に破棄された際に再生するSEのファイル名.
        /// </summary>
        public string PassSeFile
        {
            get { return this.passSeFile; }
        }

        /// <summary>
        /// アニメーションが終わった際に再生するSEのファイル名.
        /// </summary>
        public string LostSeFile
        {
            get { return this.lostSeFile; }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public SkillEffectMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
                this.name = masterData[(int)Column.Name];
                this.description = masterData[(int)Column.Description];
                this.fileAssetPath = masterData[(int)Column.FileAssetPath];
                this.file = masterData[(int)Column.File];
                this.attachNull = masterData[(int)Column.AttachNull];
                // IsLoop and IsAttach are true only when the cell parses to 1; 0 or any other
                // value gives false.
                this.isLoop = Utility.TryParseInt(masterData[(int)Column.IsLoop], 0) == 1;
                this.isAttach = Utility.TryParseInt(masterData[(int)Column.IsAttach], 0) == 1;
                // Position offsets come from indexes 8 to 10 and rotation offsets from 11 to 13,
                // each in X, Y, Z order.
                this.offsetPositionX = Utility.TryParseFloat(masterData[(int)Column.OffsetPositionX], 0);
                this.offsetPositionY = Utility.TryParseFloat(masterData[(int)Column.OffsetPositionY], 0);
                this.offsetPositionZ = Utility.TryParseFloat(masterData[(int)Column.OffsetPositionZ], 0);
                this.offsetRotationX = Utility.TryParseFloat(masterData[(int)Column.OffsetRotationX], 0);
                this.offsetRotationY = Utility.TryParseFloat(masterData[(int)Column.OffsetRotationY], 0);
                this.offsetRotationZ = Utility.TryParseFloat(masterData[(int)Column.OffsetRotationZ], 0);
                // The three sound columns at indexes 14 to 16 are stored as strings without any
                // parsing.
                this.bornSeFile = masterData[(int)Column.BornSeFile];
                this.passSeFile = masterData[(int)Column.PassSeFile];
                // Index 16 is the last one read, so a row with exactly 16 fields fails only at
                // this step, and no effect object is produced.
                this.lostSeFile = masterData[(int)Column.LostSeFile];
            }
            catch (IndexOutOfRangeException e)
            {
                if (masterData.Length != 0)
                {
                    // If the row has any fields, field 0 goes into the message so the failing row
                    // can be found in the file.
                    throw new IndexOutOfRangeException(" SkillEffectMasterData:Num Of Column Error " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillEffectMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException e)
            {
                if (masterData.Length != 0)
                {
                    // The original exception is kept as the inner exception.
                    throw new FormatException(" SkillEffectMasterData : " + masterData[(int)Column.Id], e);
                }
                else
                {
                    throw new FormatException(" SkillEffectMasterData : Empty", e);
                }
            }
        }
    }
}
