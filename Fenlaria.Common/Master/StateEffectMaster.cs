/*
 * Singleton holding state effect rows from state_effects.csv. It adds only the file name and an
 * int-keyed dictionary to FenlariaMaster, so loading and lookup by id come from the base class.
 */
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    public class StateEffectMaster : FenlariaMaster<StateEffectMasterData>
    {
        private static readonly StateEffectMaster instance = new StateEffectMaster();

        /// <summary>
        /// マスタファイル名を取得する
        /// </summary>
        public override string Filename
        {
            get { return "state_effects.csv"; }
        }

        /// <summary>
        /// インスタンスを取得
        /// </summary>
        public static StateEffectMaster Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StateEffectMaster() { }

        /// <summary>
        /// 辞書作成
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<int, StateEffectMasterData> createMasterData()
        {
            return new Dictionary<int, StateEffectMasterData>();
        }
    }
}
