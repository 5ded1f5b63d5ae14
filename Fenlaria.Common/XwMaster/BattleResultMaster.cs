/*
 * Singleton master for battle result types, loaded from xw_battle_results.csv by the base reader.
 * After a successful read it adds one extra entry, built by BattleResultMasterData's parameterless
 * constructor, with ID 0 and every battle result listed.
 */
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    public sealed class BattleResultMaster : FenlariaMaster<BattleResultMasterData>
    {
        static readonly BattleResultMaster instance = new BattleResultMaster();

        public override string Filename { get { return "xw_battle_results.csv"; } }

        public static BattleResultMaster Instance { get { return instance; } }

        BattleResultMaster()
        { }

        protected override System.Collections.Generic.Dictionary<int, BattleResultMasterData> createMasterData()
        {
            return new System.Collections.Generic.Dictionary<int, BattleResultMasterData>();
        }

        public override bool ReadMasterData(string filePath)
        {
            if (!base.ReadMasterData(filePath))
            {
                return false;
            }

            // 特殊な戦闘結果のデータを追加する
            BattleResultMasterData rewardResult = new BattleResultMasterData();
            // Dictionary.Add throws ArgumentException if the file already had a row with ID 0. If
            // the base read fails, this entry is not added.
            masterData.Add(rewardResult.ID, rewardResult);

            return true;
        }
    }
}
