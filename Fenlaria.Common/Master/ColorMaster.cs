/*
 * Loads colors.csv into a singleton lookup of ColorMasterData keyed by ID, using the reader in
 * FenlariaMaster. This class contributes only the file name and the empty dictionary that the
 * reader fills. Rows parse nothing but the ID in their first cell, and StateEffectMaster rows link
 * to them through their Color property.
 */
using System;
using System.Collections.Generic;


namespace Fenlaria.Common.Master
{
    /// <summary>
    /// 色情報マスタ
    /// </summary>
    public sealed class ColorMaster : FenlariaMaster<ColorMasterData>
    {
        #region SingletonPattern

        private static readonly ColorMaster instance = new ColorMaster();

        #endregion


        #region Properties

        override public string Filename { get { return "colors.csv"; } }
        public static ColorMaster Instance { get { return ColorMaster.instance; } }

        #endregion


        #region Constructor

        ColorMaster()
            : base()
        {
        }

        #endregion


        #region Method

        /// <summary>
        /// Called from the base constructor and before every read; a fresh dictionary each time is
        /// what lets a reload start empty.
        /// </summary>
        override protected Dictionary<int, ColorMasterData> createMasterData()
        {
            return new Dictionary<int, ColorMasterData>();
        }

        #endregion
    }



    /// <summary>
    /// 色情報マスタデータ
    /// </summary>
    public class ColorMasterData : IFenlariaMasterData
    {
        #region Enumerations

        protected enum Column : byte
        {
            Id,
        };

        #endregion


        #region Variables

        readonly int id;

        #endregion


        #region Properties

        public int ID { get { return this.id; } }

        #endregion


        #region Constructors

        public ColorMasterData(string[] masterData)
        {
            try
            {
                // An empty row has no index 0 and goes to the first handler; a cell that
                // TryParseInt rejects goes to the second, whose message then quotes that cell.
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
            }
            catch (IndexOutOfRangeException e)
            {
                throw new IndexOutOfRangeException(" ColorMasterData:Num Of Column Error Empty", e);
            }
            catch (FormatException e)
            {
                throw new FormatException(" ColorMasterData : " + masterData[0], e);
            }
        }

        #endregion
    }
}
