namespace Fenlaria.Common.XwMaster
{
	/// <summary>
	/// Indexed both by row ID and by CharacterId; each character may have only one description row.
	/// </summary>
	public sealed class CharaDescriptionMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.CharaDescriptionMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.CharaDescriptionMaster instance = new Fenlaria.Common.XwMaster.CharaDescriptionMaster();
		private static System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaDescriptionMasterData> charaIdDic = new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaDescriptionMasterData>();

		// Properties
		public override string Filename
		{
			get { return "xw_character_descriptions.csv"; }
		}

		public static Fenlaria.Common.XwMaster.CharaDescriptionMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private CharaDescriptionMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaDescriptionMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaDescriptionMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			// The character index is static and is cleared together with masterData on each reload.
			charaIdDic.Clear();
			System.Collections.Generic.Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.CharaDescriptionMasterData data = new Fenlaria.Common.XwMaster.CharaDescriptionMasterData(row);
				try
				{
					addMasterData(data);
				}
				catch (System.ArgumentException e)
				{
					throw new System.ArgumentException("CharaDescriptionMasterData Key overlaps." + data.ID, e);
				}
			}
			return true;
		}

		private void addMasterData(Fenlaria.Common.XwMaster.CharaDescriptionMasterData data)
		{
			// The ID is added first. If the CharacterId Add then fails, the row stays in masterData but
			// not in charaIdDic, and the exception message shows only the ID.
			masterData.Add(data.ID, data);
			charaIdDic.Add(data.CharacterId, data);
		}

		/// <summary>
		/// On a miss the out value is null.
		/// </summary>
		public bool TryGetMasterDataByCharacterId(int characterId, out Fenlaria.Common.XwMaster.CharaDescriptionMasterData charaDescriptionMaster)
		{
			return charaIdDic.TryGetValue(characterId, out charaDescriptionMaster);
		}
	}
}
