/*
 * Loads skill marker rows from skill_markers.csv with its own loop instead of the shared loader.
 * It indexes every row twice: by its own ID in masterData and by its skill bullet ID in
 * bulletIdMasterData. Both keys must be unique; a repeat aborts the load with an ArgumentException
 * naming the key and leaves both maps partly filled.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class SkillMarkerMaster : FenlariaMaster<SkillMarkerMasterData>
    {
        public override string Filename { get { return "skill_markers.csv"; } }
        private static readonly SkillMarkerMaster instance = new SkillMarkerMaster();
        public static SkillMarkerMaster Instance { get { return instance; } }
        
        protected Dictionary<int,SkillMarkerMasterData> bulletIdMasterData = new Dictionary<int, SkillMarkerMasterData>();
        
        private SkillMarkerMaster()
        {
        }
        protected override Dictionary<int, SkillMarkerMasterData> createMasterData()
        {
            return new Dictionary<int, SkillMarkerMasterData>();
        }
        public override bool ReadMasterData( string filePath )
        {
            masterData = createMasterData();
            masterData.Clear();
            // The bullet index is cleared in place, so it is empty even when the CSV cannot be
            // read and false is returned.
            bulletIdMasterData.Clear();

            Dictionary<int, string[]> rawData;
            if ( Utility.ConvertCSVToDictionary(filePath, out rawData) == true )
            {
                foreach (var rawDatum in rawData.Values)
                {
                    SkillMarkerMasterData d = new SkillMarkerMasterData(rawDatum);

                    try
                    {
                        // The bullet index is filled first. When only the ID repeats, the row is
                        // already in bulletIdMasterData when the exception is thrown.
                        bulletIdMasterData.Add(d.SkillBulletID, d);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(SkillMarkerMasterData) + "SkillBulletID Key overlaps." + d.SkillBulletID, e);
                    }
                    try
                    {
                        masterData.Add(d.ID, d);
                    }
                    catch (ArgumentException e)
                    {
                        throw new ArgumentException(typeof(SkillMarkerMasterData) + " ID Key overlaps." + d.ID, e);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        
        public bool TryGetMasterDataBySkillBulletId(int skillBulletId,out SkillMarkerMasterData data)
        {
            if (bulletIdMasterData.TryGetValue(skillBulletId, out data))
            {
                return true;
            }

            data = null;
            return false;
        }
        
    }


}
