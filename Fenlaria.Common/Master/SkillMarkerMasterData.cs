/*
 * Turns one CSV row into a skill marker record: ID, name, the skill bullet it belongs to, one
 * asset file per team and a three-part size. The three file columns are stored in an array indexed
 * by TeamType, so a caller can pick a team's file by casting the team to int. The named File,
 * FileRed and FileBlue properties read the same slots.
 */
using System;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Master
{
    public class SkillMarkerMasterData : IFenlariaMasterData, ISkillMarkerMasterData
    {
        /// <summary>
        /// Column indexes into the row; a row needs at least nine cells (0 to 8).
        /// </summary>
        protected enum Column : byte
        {
            Id = 0,
            Name = 1,
            SkillBulletId = 2,
            File = 3,
            FileRed = 4,
            FileBlue = 5,
            SizeX = 6,
            SizeY = 7,
            SizeZ = 8,
        }

        readonly int id;
        readonly string name;
        readonly int skillBulletId;
        /// <summary>
        /// Sized to the count of TeamType members. Each file column goes to the slot given by
        /// casting Unknown, Red or Blue to int, and any slot not covered by those three stays null.
        /// </summary>
        readonly string[] files;

        readonly float sizeX;
        readonly float sizeY;
        readonly float sizeZ;
        /// <summary>
        /// Holds the same three numbers as sizeX, sizeY and sizeZ. Size returns this one array, so
        /// a caller writing into it changes what every other reader sees, while the separate float
        /// fields keep their values.
        /// </summary>
        readonly float[] size;

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public int SkillBulletID { get { return skillBulletId; } }

        public string[] Files { get { return files; } }
        public string File { get { return files[(int)TeamType.Unknown]; } }
        public string FileRed { get { return files[(int)TeamType.Red]; } }
        public string FileBlue { get { return files[(int)TeamType.Blue]; } }
        
        public float SizeX { get { return sizeX; } }
        public float SizeY { get { return sizeY; } }
        public float SizeZ { get { return sizeZ; } }
        public float[] Size { get { return size; } }

        public SkillMarkerMasterData(string[] masterData)
        {
            try
            {
                files = new string[System.Enum.GetValues(typeof(TeamType)).Length];

                id = Utility.TryParseInt(masterData[(int)Column.Id]);
                name = masterData[(int)Column.Name];
                skillBulletId = Utility.TryParseInt(masterData[(int) Column.SkillBulletId]);

                files[(int) TeamType.Unknown] =  masterData[(int)Column.File];
                files[(int) TeamType.Red] =  masterData[(int)Column.FileRed];
                files[(int) TeamType.Blue] =  masterData[(int)Column.FileBlue];

                sizeX = Utility.TryParseFloat(masterData[(int)Column.SizeX]);
                sizeY = Utility.TryParseFloat(masterData[(int)Column.SizeY]);
                sizeZ = Utility.TryParseFloat(masterData[(int)Column.SizeZ]);
                size = new float[]{sizeX,sizeY,sizeZ};
            }
            catch (System.IndexOutOfRangeException e)
            {
                if (masterData.Length > 0)
                {
                    throw new IndexOutOfRangeException(" SkillMarkerMasterData:Num Of Column Error " + masterData[0],
                        e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" SkillMarkerMasterData:Num Of Column Error Empty",
                        e);
                }
            }
            catch (System.FormatException e)
            {
                if (masterData.Length > 0)
                {
                    throw new FormatException(" SkillMarkerMasterData : " + masterData[0],
                        e);
                }
                else
                {
                    throw new FormatException(" SkillMarkerMasterData : Empty",
                        e);
                }
            }

        }
    }
}
