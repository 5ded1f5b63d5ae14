/*
 * Holds character rows in the inherited masterData dictionary and offers a copied list of all rows
 * and a check for whether an ID is present.
 */
using Fenlaria.Common.Master;
using System.Collections.Generic;

namespace Fenlaria.Common.XwMaster
{
	/**
	 * キャラマスタ
	 */
	public sealed class CharaMaster : FenlariaMaster<CharaMasterData>
	{
			public override string Filename { get { return "xw_characters.csv"; } }
		public static CharaMaster Instance { get { return instance; } }
		private static readonly CharaMaster instance = new CharaMaster();

		// プライベート
		private CharaMaster() { }

		protected override Dictionary<int, CharaMasterData> createMasterData()
		{
			return new Dictionary<int, CharaMasterData>();
		}

		/**
		 * @brief キャラマスターデータリストを取る
		 */
		public List<CharaMasterData> GetCharaMasterDataList()
		{
			// Builds a new list on each call, so callers can reorder or trim it without touching
			// masterData; the row objects themselves are shared.
			return new List<CharaMasterData>(masterData.Values);
		}

		/**
		 * @brief 存在するキャラIDかを返す
		 */
		public bool IsValidId(int id)
		{
			return masterData.ContainsKey(id);
		}
		

	}
}
