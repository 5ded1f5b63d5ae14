/*
 * Loads character name rows from xw_character_names.csv into two indexes: the base dictionary
 * keyed by row ID and a static dictionary keyed by character ID. ReadMasterData clears both and
 * adds rows through addMasterData, and TryGetMasterDataByCharacterId reads the second index. A
 * duplicate key in either index stops the load with an ArgumentException whose message shows the
 * row ID.
 */
namespace Fenlaria.Common.XwMaster
{
	public sealed class CharaNameMaster : Fenlaria.Common.Master.FenlariaMaster<Fenlaria.Common.XwMaster.CharaNameMasterData>
	{
		private static readonly Fenlaria.Common.XwMaster.CharaNameMaster instance = new Fenlaria.Common.XwMaster.CharaNameMaster();
		/// <summary>
		/// Static and shared by every caller of the singleton; each reload clears it before
		/// refilling it.
		/// </summary>
		private static System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaNameMasterData> charaIdDic = new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaNameMasterData>();

		// Properties
		public override string Filename
		{
			get { return "xw_character_names.csv"; }
		}

		public static Fenlaria.Common.XwMaster.CharaNameMaster Instance
		{
			get { return instance; }
		}

		// Methods
		private CharaNameMaster() {}

		protected override System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaNameMasterData> createMasterData()
		{
			return new System.Collections.Generic.Dictionary<int, Fenlaria.Common.XwMaster.CharaNameMasterData>();
		}

		public override bool ReadMasterData(string filePath)
		{
			masterData = createMasterData();
			masterData.Clear();
			charaIdDic.Clear();
			System.Collections.Generic.Dictionary<int, string[]> csvDic;
			if (!Utility.ConvertCSVToDictionary(filePath, out csvDic))
			{
				return false;
			}
			foreach (string[] row in csvDic.Values)
			{
				Fenlaria.Common.XwMaster.CharaNameMasterData data = new Fenlaria.Common.XwMaster.CharaNameMasterData(row);
				try
				{
					addMasterData(data);
				}
				catch (System.ArgumentException e)
				{
					throw new System.ArgumentException("CharaNameMasterData Key overlaps." + data.ID, e);
				}
			}
			return true;
		}

		private void addMasterData(Fenlaria.Common.XwMaster.CharaNameMasterData data)
		{
			// Two rows with distinct IDs but the same CharacterId throw on the second Add, after
			// that row has already entered masterData.
			masterData.Add(data.ID, data);
			charaIdDic.Add(data.CharacterId, data);
		}

		public bool TryGetMasterDataByCharacterId(int characterId, out Fenlaria.Common.XwMaster.CharaNameMasterData charaNameMaster)
		{
			return charaIdDic.TryGetValue(characterId, out charaNameMaster);
		}
	}
}
