/*
 * Loads state effect level rows and indexes them two ways: by row ID in the base masterData
 * dictionary, and by state effect id then level in levelMasterData. ReadMasterData does not call
 * the base version. It converts the CSV itself through Utility.ConvertCSVToDictionary and builds
 * each row directly. The two-key TryGetMasterData is what StateEffectMasterData uses to find a
 * level's message.
 */
using Fenlaria.Common.GameParameter;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// ステートエフェクトマスタ
    /// </summary>
    public class StateEffectLevelMaster : FenlariaMaster<StateEffectLevelMasterData>
    {
        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "state_effect_levels.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static StateEffectLevelMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The outer key is StateEffectID and the inner key is Level; each pair maps to one row.
        /// </summary>
        private Dictionary<int, Dictionary<int, StateEffectLevelMasterData>> levelMasterData = new Dictionary<int, Dictionary<int, StateEffectLevelMasterData>> ();
        private static readonly StateEffectLevelMaster instance = new StateEffectLevelMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StateEffectLevelMaster () { }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, StateEffectLevelMasterData> createMasterData()
        {
            return new Dictionary<int, StateEffectLevelMasterData> ();
        }

        /// <summary>
        /// マスタデータ読み込み
        /// </summary>
        /// <param name="filePath"></param>
        public override bool ReadMasterData(string filePath)
        {
            // masterData is replaced with a new dictionary and levelMasterData is cleared, so a
            // read starts from empty. If the CSV conversion fails, both stay empty and false is
            // returned.
            masterData = createMasterData ();
            masterData.Clear ();
            levelMasterData.Clear ();

            Dictionary<int, string[]> tmpDictionaryForCsv;
            if (Utility.ConvertCSVToDictionary(filePath, out tmpDictionaryForCsv))
            {
                foreach ( string[] fileData in tmpDictionaryForCsv.Values )
                {
                    // The local named masterData hides the field, which is why the field is
                    // written through this.masterData below. A row that fails to parse throws from
                    // here, outside the try blocks.
                    StateEffectLevelMasterData masterData = new StateEffectLevelMasterData ( fileData );
                    try
                    {
                        // Dictionary.Add throws on a repeated ID, and the rethrown message adds
                        // the duplicate ID.
                        this.masterData.Add ( masterData.ID, masterData );
                    }
                    catch ( System.ArgumentException e )
                    {
                        throw new System.ArgumentException ( typeof ( StateEffectLevelMasterData ) + "Key overlaps." + masterData.ID , e );
                    }
                    try
                    {
                        Dictionary<int, StateEffectLevelMasterData> masterDataLevel;
                        // The row is already in masterData when this runs. A level clash therefore
                        // leaves it indexed by ID only before the exception escapes, while rows
                        // read earlier stay in both dictionaries.
                        if ( levelMasterData.TryGetValue ( masterData.StateEffectID, out masterDataLevel ) )
                        {
                            // Adding the same Level twice under one StateEffectID throws, and the
                            // rethrown message reports both keys.
                            masterDataLevel.Add ( masterData.Level, masterData );
                        }
                        else
                        {
                            masterDataLevel = new Dictionary<int, StateEffectLevelMasterData>();
                            masterDataLevel.Add ( masterData.Level, masterData );
                            levelMasterData.Add ( masterData.StateEffectID, masterDataLevel );
                        }
                    }
                    catch (System.ArgumentException e)
                    {
                        throw new System.ArgumentException ( typeof ( StateEffectLevelMasterData ) + 
                                "StateEffectId=" + masterData.StateEffectID +
                                " and Level= " + masterData.Level + 
                                " Dic Key overlaps." , e );
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// マスターデータを取得する
        /// </summary>
        public bool TryGetMasterData( int stateEffectId, int level , out StateEffectLevelMasterData data )
        {
            data = null;

            Dictionary<int, StateEffectLevelMasterData> dataDic;

            // Two lookups: for effect 5, level 2, the effect's inner dictionary is found first,
            // then level 2 inside it. A miss at either step returns false with data null.
            if ( !levelMasterData.TryGetValue ( stateEffectId, out dataDic ) )
            {
                return false;
            }

            if ( !dataDic.TryGetValue ( level, out data ) )
            {
                return false;
            }

            return true;
        }
    }
}
