/*
 * Loads per-character level stats from a CSV and indexes each row twice: by its own ID, and by
 * character ID then level. ReadMasterData rebuilds both maps from scratch. Any repeated ID, or any
 * repeated character and level pair, aborts the read with an ArgumentException that names the
 * clash. TryGetMasterData answers the character and level lookup that
 * CharaMasterData.TryGetLevelMasterData delegates to.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    public sealed class CharaLevelMaster : FenlariaMaster<CharaLevelMasterData>
    {
        public override string Filename { get { return "character_levels.csv"; } }
        private static readonly CharaLevelMaster instance = new CharaLevelMaster();
        public static CharaLevelMaster Instance { get { return instance; } }
        private CharaLevelMaster(){}

        /// <summary>
        /// Nested index from character ID to level to row. Rows (ID 101, character 1, level 1) and
        /// (ID 102, character 1, level 2) give {1: {1: row101, 2: row102}}.
        /// </summary>
        private Dictionary<int, Dictionary<int, CharaLevelMasterData>> levelMasterData = new Dictionary<int, Dictionary<int, CharaLevelMasterData>>();

        protected override Dictionary<int, CharaLevelMasterData> createMasterData()
        {
            return new Dictionary<int, CharaLevelMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            // A fresh ID map and a cleared nested index mean a reload never keeps rows from the
            // previous file. If CSV conversion fails, both stay empty and false is returned.
            masterData = createMasterData();
            masterData.Clear();
            levelMasterData.Clear();

            Dictionary<int, string[]> csvData;
            if (Utility.ConvertCSVToDictionary(filePath, out csvData))
            {
                foreach (var data in csvData.Values)
                {
                    var data_ = new CharaLevelMasterData(data);

                    try
                    {
                        // Every parsed row is added, first to the ID map and then to the nested
                        // index; nothing is filtered out the way disabled layouts are.
                        masterData.Add(data_.ID , data_);

                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof (CharaLevelMasterData) + "Key overlaps." + data_.ID, e);
                    }
                    try
                    {
                        Dictionary<int, CharaLevelMasterData> lvMasterData;
                        // The first row for a character creates its level map, and later rows for
                        // that character join it.
                        if (levelMasterData.TryGetValue(data_.CharacterId, out lvMasterData))
                        {
                            // Dictionary.Add throws on a second row with the same level for this
                            // character. The catch rethrows that with both the character ID and
                            // the level in the message.
                            lvMasterData.Add(data_.Level, data_);
                        }
                        else
                        {
                            lvMasterData = new Dictionary<int, CharaLevelMasterData>();
                            lvMasterData.Add(data_.Level, data_);
                            levelMasterData.Add(data_.CharacterId, lvMasterData);
                        }
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(CharaLevelMasterData) + "CharaId=" + data_.CharacterId + " and Level= " + data_.Level + " Dic Key overlaps.", e);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two-step lookup: a missing character or a missing level both return false with data
        /// null. For example, with character 1 at levels 1 and 2 loaded, (1, 2) finds row 102,
        /// while (1, 3) and (2, 1) return false.
        /// </summary>
        public bool TryGetMasterData(int characterId, int level , out CharaLevelMasterData data)
        {
            data = null;
            Dictionary<int, CharaLevelMasterData> dic;
            if (levelMasterData.TryGetValue(characterId, out dic))
            {
                return dic.TryGetValue(level, out data);
            }
            return false;
        }
    }

    public class CharaLevelMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Field order of a row: 19 columns, from Id at 0 through CharacterButtonSetId at 18. A
        /// shorter row throws IndexOutOfRangeException.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Name,
            CharacterId,
            Level,
            NextExp,
            HitPoint,
            Attack,
            Defense,
            MagicDefense,
            Speed,
            Resist,
            FalterDefense,
            DownDefense,
            AttackId,
            Skill1Id,
            Skill2Id,
            SpecialSkillId,
            TechnicalSkillId,
            CharacterButtonSetId,
        }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        public string Name { get { return name; } }

        private readonly int characterId;
        public int CharacterId { get { return characterId; } }

        private readonly int level;
        public int Level { get { return level; } }

        private readonly int nextExp;
        public int NextExp { get { return nextExp; } }

        private readonly int hitPoint;
        public int HitPoint { get { return hitPoint; } }

        private readonly int attack;
        public int Attack { get { return attack; } }

        private readonly int defense;
        public int Defense { get { return defense; } }

        private readonly int magicDefense;
        public int MagicDefense { get { return magicDefense; } }

        /// <summary>
        /// Speed is the only stat parsed as a float; the others are integers.
        /// </summary>
        private readonly float speed;
        public float Speed { get { return speed; } }

        private readonly int resist;
        public int Resist { get { return resist; } }

        private readonly int falterDefense;
        public int FalterDefense { get { return falterDefense; } }

        private readonly int downDefense;
        public int DownDefense { get { return downDefense; } }

        private readonly int attackId;
        public int AttackId { get { return attackId; } }

        private readonly int skill1Id;
        public int Skill1Id { get { return skill1Id; } }

        private readonly int skill2Id;
        public int Skill2Id { get { return skill2Id; } }

        private readonly int specialSkillId;
        public int SpecialSkillId { get { return specialSkillId; } }

        private readonly int technicalSkillId;
        public int TechnicalSkillId { get { return technicalSkillId; } }

        private readonly int buttonSetId;
        public int ButtonSetId { get { return buttonSetId; } }

        /// <summary>
        /// Internal, so rows can only be built from within this assembly.
        /// </summary>
        internal CharaLevelMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                characterId = Utility.TryParseInt(masterData[(int)Column.CharacterId]);
                level = Utility.TryParseInt(masterData[(int) Column.Level]);
                nextExp = Utility.TryParseInt(masterData[(int) Column.NextExp]);
                hitPoint = Utility.TryParseInt(masterData[(int) Column.HitPoint]);
                attack = Utility.TryParseInt(masterData[(int) Column.Attack]);
                defense = Utility.TryParseInt(masterData[(int) Column.Defense]);
                magicDefense = Utility.TryParseInt(masterData[(int) Column.MagicDefense]);
                speed = Utility.TryParseFloat(masterData[(int)Column.Speed]);
                resist = Utility.TryParseInt(masterData[(int) Column.Resist]);
                falterDefense = Utility.TryParseInt(masterData[(int) Column.FalterDefense]);
                downDefense = Utility.TryParseInt(masterData[(int) Column.DownDefense]);
                attackId = Utility.TryParseInt(masterData[(int) Column.AttackId]);
                skill1Id = Utility.TryParseInt(masterData[(int) Column.Skill1Id]);
                skill2Id = Utility.TryParseInt(masterData[(int) Column.Skill2Id]);
                specialSkillId = Utility.TryParseInt(masterData[(int) Column.SpecialSkillId]);
                technicalSkillId = Utility.TryParseInt(masterData[(int)Column.TechnicalSkillId]);
                // The CharacterButtonSetId column feeds the ButtonSetId property.
                buttonSetId = Utility.TryParseInt(masterData[(int)Column.CharacterButtonSetId]);

            }
            catch (IndexOutOfRangeException e)
            {
                // A non-empty row has field 0, so the ID text names the short row; an empty row
                // gets the Empty wording.
                throw new IndexOutOfRangeException(
                    masterData.Length != 0
                        ? " CharaLevelMasterData:Num Of Column Error " + masterData[(int) Column.Id]
                        : " CharaLevelMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" CharaLevelMasterData : " +
                                            (masterData.Length != 0 ? masterData[(int) Column.Id] : "Empty"), e);
            }

        }
    }
}
