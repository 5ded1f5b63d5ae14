/*
 * Parses one row of skills.csv into an immutable skill definition with timings, link and charge
 * settings and flags. It then resolves related master data: display name, bullet sets, motion,
 * motion effects, super-armor windows and voice. Those lookups run once, inside the constructor,
 * against the other masters' shared instances, so those masters must be loaded before skills are
 * read. A row keeps whatever the other masters held at that moment and is not refreshed by later
 * loads.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public class SkillMasterData : IFenlariaMasterData
    {
        public enum EffectivenessScriptName : byte
        {
            Nothing = 0,
            Damage = 1,
            MagicDamage = 2,
        }

        /// <summary>
        /// Members carry no explicit values, so they count up from Id = 0 to InertialFlag = 25 and
        /// a row needs 26 cells. Adding a member in the middle shifts every later column.
        /// </summary>
        protected enum Column : byte
        {
            Id,                         // ID
            Name,                       // 名前
            Description,                // 説明
            SkillDisplayNameId,	        // スキル表示名ID
            SkillType,                  // スキル属性
            TargetType,                 // ターゲット属性
            IsNearTarget,		        // ターゲット寄り指示
            SkillMotionId,              // スキルモーションID
            CharacterVoiceId,           // キャラボイスID
            DelayTime,                  // 溜め時間
            CoolTime,                   // 硬直時間
            FixedRotationTiming,		// 回転固定判定開始時間
            CancelAcceptTime,           // キャンセル受付時間
            CancelPointTime,            // キャンセルポイント発動時間
            CancelEndTime,              // キャンセル発動終了時間
            ClampTiming,                // クランプタイミング
            InterruptTiming,		    // 中断可能タイミング
            ChargeTiming,		        // チャージタイミング
            ChargeSkillId,		        // チャージスキルID
            ChargeAbortSkillId,	        // チャージ中断スキルID
            ForceLinkFlag,		        // 強制繋ぎスキルフラグ
            MaxLinkCount,		        // 繋ぎ最大数
            LinkSkillId,		        // 繋ぎスキルID
            FinishSkillId,	        	// フィニッシュスキルID
            AerialFlag,                 // 空中制御フラグ
            InertialFlag,		        // 慣性フラグ
        }

        /// <summary>
        /// Numbering starts at 1, so a 0 in the target column casts to a value that matches no
        /// named member.
        /// </summary>
        public enum TargetType : byte
        {
            None = 1,

            // ロックオン対象
            Lockon = 2,

            // 自分
            Self = 3,
        }

        protected readonly int id;
        readonly string name;
        readonly string description;
        readonly int skillDisplayNameId;
        /// <summary>
        /// Resolved from SkillDisplayNameMaster by skillDisplayNameId; the two getters below treat
        /// a null reference as no display name.
        /// </summary>
        readonly SkillDisplayNameMasterData displayNameMasterData;
        readonly SkillType skillType;
        readonly TargetType targetType;
        protected readonly bool isNearTarget;
        protected readonly int motionId;
        protected readonly int charaVoiceId;
        protected readonly float delayTime;
        readonly float coolTime;
        readonly float fixedRotationTiming;
        readonly float cancelAcceptTime;
        readonly float cancelPointTime;
        readonly float cancelEndTime;
        readonly float clampTiming;
        readonly float interruptTiming;
        readonly float chargeTiming;
        readonly int chargeSkillId;
        readonly int chargeAbortSkillId;
        readonly bool forceLinkFlag;
        readonly int maxLinkCount;
        readonly int linkSkillId;
        readonly int finishSkillId;
        readonly bool aerialFlag;
        readonly bool inertialFlag;

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public string Description { get { return description; } }
        /// <summary>
        /// Returns string.Empty, not null, when no display-name row was attached.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (displayNameMasterData == null)
                {
                    return string.Empty;
                }
                return displayNameMasterData.Name;
            }
        }
        public bool DisplayNameAtLinkFlag
        {
            get
            {
                if (displayNameMasterData == null)
                {
                    return false;
                }
                return displayNameMasterData.DisplayAtLinkFlag;
            }
        }
        public SkillType SkillType { get { return skillType; } }
        public TargetType Targettype { get { return targetType; } }
        public bool IsNearTarget { get { return isNearTarget; } }
        public int MotionID { get { return motionId; } }
        public int CharaVoiceID { get { return charaVoiceId; } }
        public float DelayTime { get { return delayTime; } }
        public float CoolTime { get { return coolTime; } }
        public float FixedRotationTiming { get { return fixedRotationTiming; } }
        public float CancelAcceptTime { get { return cancelAcceptTime; } }
        public float CancelPointTime { get { return cancelPointTime; } }
        public float CancelEndTime { get { return cancelEndTime; } }
        public float ClampTiming { get { return clampTiming; } }
        public float InterruptTiming { get { return interruptTiming; } }
        public float ChargeTiming { get { return chargeTiming; } }
        public int ChargeSkillId { get { return chargeSkillId; } }
        public int ChargeAbortSkillId { get { return chargeAbortSkillId; } }
        public bool ForceLinkFlag { get { return forceLinkFlag; } }
        public int MaxLinkCount { get { return maxLinkCount; } }
        public int LinkSkillID { get { return linkSkillId; } }
        public int FinishSkillID { get { return finishSkillId; } }
        public bool AerialFlag { get { return aerialFlag; } }
        public bool InertialFlag { get { return inertialFlag; } }

        /// <summary>
        /// Taken from SkillBulletSetMaster by this skill's own ID at construction.
        /// </summary>
        protected readonly List<SkillBulletSetMasterData> bulletSetList;
        public List<SkillBulletSetMasterData> BulletSetList { get { return bulletSetList; } }

        protected readonly SkillMotionMasterData motion;
        public SkillMotionMasterData Motion { get { return motion; } }

        /// <summary>
        /// Keyed by motionId, not by skill ID, so skills that share a motion receive the same list
        /// instance. It is null when SkillMotionEffectSetMaster has no rows for that motion.
        /// </summary>
        protected readonly List<SkillMotionEffectSetMasterData> motionEffectSetList;
        public List<SkillMotionEffectSetMasterData> MotionEffectSetList { get { return motionEffectSetList; } }

        /// <summary>
        /// Null when SkillSuperArmorSetMaster has no rows for this skill ID, since that master
        /// hands back null on a miss.
        /// </summary>
        protected readonly List<SkillSuperArmorSetMasterData> superArmorSetList;
        public List<SkillSuperArmorSetMasterData> SuperArmorSetList { get { return superArmorSetList; } }

        protected readonly CharaVoiceMasterData charaVoice;
        public CharaVoiceMasterData CharaVoice { get { return charaVoice; } }

        /// <summary>
        /// Fields marked protected are readable by derived classes; the rest are only set here and
        /// read through the properties.
        /// </summary>
        public SkillMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt( masterData[(int)Column.Id] );
                name = masterData[ (int)Column.Name ];
                description = masterData[ (int)Column.Description ];

                skillDisplayNameId = Utility.TryParseInt(masterData[(int) Column.SkillDisplayNameId]);
                // In the default unchecked context the parsed int is narrowed to byte before the
                // enum cast, so only its low eight bits survive: 257 becomes 1 and -1 becomes 255.
                skillType = (SkillType) (byte) Utility.TryParseInt( masterData[ (int)Column.SkillType ] );
                // Unlike the other columns, this one passes TargetType.None as a second argument
                // to TryParseInt. The result is narrowed to byte in the same way as the line
                // above.
                targetType = (TargetType)(byte)Utility.TryParseInt(masterData[(int)Column.TargetType], (int)TargetType.None);
                // Only the exact value 1 gives true; 0, 2 or -1 all give false. The same rule
                // applies to every flag column below.
                isNearTarget = Utility.TryParseInt( masterData[ (int)Column.IsNearTarget ] ) == 1;

                motionId = Utility.TryParseInt(masterData[(int)Column.SkillMotionId]);
                charaVoiceId = Utility.TryParseInt(masterData[(int)Column.CharacterVoiceId]);

                delayTime = Utility.TryParseFloat(masterData[(int)Column.DelayTime]);
                coolTime = Utility.TryParseFloat(masterData[(int)Column.CoolTime]);
                fixedRotationTiming = Utility.TryParseFloat(masterData[(int)Column.FixedRotationTiming]);
                cancelAcceptTime = Utility.TryParseFloat(masterData[(int)Column.CancelAcceptTime]);
                cancelPointTime = Utility.TryParseFloat(masterData[(int)Column.CancelPointTime]);
                cancelEndTime = Utility.TryParseFloat(masterData[(int)Column.CancelEndTime]);

                clampTiming = Utility.TryParseFloat(masterData[(int)Column.ClampTiming]);

                interruptTiming = Utility.TryParseFloat(masterData[ (int)Column.InterruptTiming ] );
                chargeTiming = Utility.TryParseFloat(masterData[ (int)Column.ChargeTiming ] );
                // Charge, link and finish skill IDs are stored as plain numbers; no skill lookup
                // is made for them here.
                chargeSkillId = Utility.TryParseInt( masterData[ (int)Column.ChargeSkillId ] );
                chargeAbortSkillId = Utility.TryParseInt( masterData[ (int)Column.ChargeAbortSkillId ] );
                forceLinkFlag = Utility.TryParseInt(masterData[(int)Column.ForceLinkFlag]) == 1;
                maxLinkCount = Utility.TryParseInt(masterData[(int)Column.MaxLinkCount]);
                linkSkillId = Utility.TryParseInt(masterData[(int)Column.LinkSkillId]);
                finishSkillId = Utility.TryParseInt(masterData[(int)Column.FinishSkillId]);

                aerialFlag = Utility.TryParseInt(masterData[(int)Column.AerialFlag]) == 1;
                inertialFlag = Utility.TryParseInt(masterData[(int)Column.InertialFlag]) == 1;

                // The lookups come after every column is parsed, so a short or malformed row
                // throws before any other master is consulted. Their bool results are ignored, and
                // a missing entry leaves each field as whatever that master writes to its out
                // argument.
                SkillDisplayNameMaster.Instance.TryGetMasterData(skillDisplayNameId,out displayNameMasterData);
                SkillBulletSetMaster.Instance.TryGetSkillBulletSet( id, out bulletSetList );
                SkillMotionMaster.Instance.TryGetMasterData(motionId,out motion);
                SkillMotionEffectSetMaster.Instance.TryGetSkillEffectSet( motionId, out motionEffectSetList );
                SkillSuperArmorSetMaster.Instance.TryGetSuperArmorSet(id,out superArmorSetList);
                CharaVoiceMaster.Instance.TryGetMasterData(charaVoiceId,out charaVoice);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // Reached when the row has fewer than 26 cells. The first cell, normally the ID
                // text, identifies the row, or "Empty" when there are no cells.
                if (masterData.Length > 0)
                {
                    throw new System.IndexOutOfRangeException(" SkillMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                else
                {
                    throw new System.IndexOutOfRangeException(" SkillMasterData:Num Of Column Error Empty",
                        e);
                }
            }
            catch (System.FormatException e)
            {
                // Any FormatException raised in the try block is rewrapped with the row's first
                // cell, and the original is kept as the inner exception.
                if (masterData.Length > 0)
                {
                    throw new System.FormatException(" SkillMasterData : " + masterData[0],
                        e);
                }
                else
                {
                    throw new System.FormatException(" SkillMasterData : Empty",
                        e);
                }
            }
        }
    }
}
