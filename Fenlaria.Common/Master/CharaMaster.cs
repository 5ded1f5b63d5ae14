/*
 * Holds character definitions keyed by ID and hands them out as a list. Each row reads its fixed
 * columns from the CSV. At construction it also looks up name and description entries by character
 * ID in CharaNameMaster and CharaDescriptionMaster. When those entries are found, they replace the
 * CSV text in the Name and Description getters. Level stats are not stored here; they are fetched
 * on demand from CharaLevelMaster using this character's ID.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using Fenlaria.Common.XwMaster;

namespace Fenlaria.Common.Master
{
    public sealed class CharaMaster : FenlariaMaster<CharaMasterData>
    {
        public override string Filename { get { return "characters.csv"; } }
        private static readonly CharaMaster instance = new CharaMaster();
        public static CharaMaster Instance { get { return instance; } }
        private CharaMaster() {}

        protected override Dictionary<int, CharaMasterData> createMasterData()
        {
            return new Dictionary<int, CharaMasterData>();
        }

        /// <summary>
        /// Builds a new list on every call from the current values, in the dictionary's enumeration
        /// order. Changing the returned list does not change the master.
        /// </summary>
        public List<CharaMasterData> GetCharaMasterDataList()
        {
            return masterData.Values.ToList();
        }

    }

    public class CharaMasterData : IFenlariaMasterData
    {
        public enum Lv
        {
            Min = 1,
            Max = 5,
        }

        public enum Max : byte
        {
            ElementStrongPointMax = 3,
            ElementWeakPointMax = 3,
            DeriveNormalAttack = 3,
            UseSkill = 5,
        }

        /// <summary>
        /// Columns 7 to 12 are never read, and AffiliationForceId sits at 13, so a row needs at
        /// least 14 fields.
        /// </summary>
        private enum Column : byte
        {
            Id,
            Name,
            AssetPath,
            BoardAssetPath,
            IconAssetPath,
            IconFile,
            Description,
            _not_used_WeakAttribute1,
            _not_used_WeakAttribute2,
            _not_used_WeakAttribute3,
            _not_used_ResistAttribute1,
            _not_used_ResistAttribute2,
            _not_used_ResistAttribute3,
            AffiliationForceId,
        }

        // masterdata
        private readonly int id;
        public int ID { get { return id; } }

        private readonly string name;
        /// <summary>
        /// Set at construction from CharaNameMaster; when it is null, Name falls back to the CSV
        /// name.
        /// </summary>
        private readonly CharaNameMasterData charaNameMaster;

        public string Name
        {
            get
            {
                if (charaNameMaster == null)
                {
                    return name;
                }
                else
                {
                    return charaNameMaster.Name;
                }
            }
        }

        private readonly string assetPath;
        public string AssetPath { get { return assetPath; } }

        private readonly string boardAssetPath;
        public string BoardAssetPath { get { return boardAssetPath; } }

        private readonly string iconAssetPath;
        public string IconAssetPath { get { return iconAssetPath; } }

        private readonly string iconFile;
        public string IconFile { get { return iconFile; } }

        private readonly string description;
        /// <summary>
        /// Set at construction from CharaDescriptionMaster; when it is null, Description falls back
        /// to the CSV text.
        /// </summary>
        private readonly CharaDescriptionMasterData charaDescriptionMaster;
        public string Description
        {
            get
            {
                if (charaDescriptionMaster == null)
                {
                    return description;
                }
                else
                {
                    return charaDescriptionMaster.Description;
                }
            }
        }

        private readonly int affiliationForceId;
        public int AffiliationForceID { get { return affiliationForceId; } }

        public CharaMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                assetPath = masterData[(int)Column.AssetPath];
                boardAssetPath = masterData[(int)Column.BoardAssetPath];
                iconAssetPath = masterData[(int)Column.IconAssetPath];
                iconFile = masterData[(int)Column.IconFile];
                description = masterData[(int)Column.Description];
                affiliationForceId = Utility.TryParseInt(masterData[(int) Column.AffiliationForceId]);
                // The out value is set to null on a miss, so Name uses the CSV text whatever the
                // lookup left in it. The same holds for the description lookup below.
                if (!CharaNameMaster.Instance.TryGetMasterDataByCharacterId(ID,out charaNameMaster))
                {
                    charaNameMaster = null;
                }

                if (!CharaDescriptionMaster.Instance.TryGetMasterDataByCharacterId(ID,out charaDescriptionMaster))
                {
                    charaDescriptionMaster = null;
                }
            }
            catch (IndexOutOfRangeException e)
            {
                throw new IndexOutOfRangeException(
                    masterData.Length != 0
                        ? " CharaMasterData:Num Of Column Error " + masterData[(int) Column.Id]
                        : " CharaMasterData:Num Of Column Error Empty",
                    e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" CharaMasterData : " +
                                          (masterData.Length != 0 ?masterData[(int) Column.Id] : "Empty"),e);
            }

        }

        /// <summary>
        /// Pairs this character's ID with the given level. It finds only rows CharaLevelMaster has
        /// already loaded, and returns false with master null when none matches.
        /// </summary>
        public bool TryGetLevelMasterData( int level, out CharaLevelMasterData master)
        {
          return CharaLevelMaster.Instance.TryGetMasterData(ID, level, out master);
        }
    }
}
