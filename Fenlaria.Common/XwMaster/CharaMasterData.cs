/*
 * Turns one character CSV row into an immutable record of stats and asset paths, with Name and
 * Description optionally taken from separate name and description masters. The constructor parses
 * the columns in Column order, then asks CharaNameMaster and CharaDescriptionMaster for an entry
 * under this character's ID. What is found at that moment is kept in readonly fields, so loading
 * or reloading those masters later does not change an existing row.
 */
using Fenlaria.Common.Master;

using System;

namespace Fenlaria.Common.XwMaster
{
	/**
	  * @brief キャラマスタカラム
	  */
	public class CharaMasterData : IFenlariaMasterData
	{
		// カラム番号
		private enum Column : byte
		{
			Id,
			Name,
			Description,
			Speed,
			FalterResist,
			DownResist,
			DeckCost,
			RebuildTime,
			AssetPath,
			BoardAssetPath,
			IconAssetPath,
			IconFile,
		};

		private readonly int id;
		private readonly string description;
		private readonly string name;
		private readonly float speed;
		private readonly int falterResist;
		private readonly int downResist;
		private readonly int deckCost;
		private readonly int rebuildTime;
		private readonly string assetPath;
		private readonly string boardAssetPath;
		private readonly string iconAssetPath;
		private readonly string iconFile;
		private readonly CharaNameMasterData charaNameMaster;
		private readonly CharaDescriptionMasterData charaDescriptionMaster;

		// アクセサ
		public int ID { get { return id; } }
		/// <summary>
		/// Falls back to the CSV's own Description column when no description master entry was
		/// found for this ID.
		/// </summary>
		public string Description { get { return charaDescriptionMaster == null ? description : charaDescriptionMaster.Description; } }
		/// <summary>
		/// Same fallback for Name: the name master entry wins over the CSV column when one exists.
		/// </summary>
		public string Name { get { return charaNameMaster == null ? name : charaNameMaster.Name; } }
		public float Speed { get { return speed; } }
		public int FalterResist { get { return falterResist; } }
		public int DownResist { get { return downResist; } }
		public int DeckCost { get { return deckCost; } }
		public int RebuildTime { get { return rebuildTime; } }
		public string AssetPath { get { return assetPath; } }
		public string BoardAssetPath { get { return boardAssetPath; } }
		public string IconAssetPath { get { return iconAssetPath; } }
		public string IconFile { get { return iconFile; } }

		/**
		 * @brief コンストラクタ
		 */
		public CharaMasterData(string[] masterData)
		{
			try
			{
				// Columns 0 to 11 are read in Column order, so a row needs twelve fields, with
				// IconFile the last one read.
				id = Utility.TryParseInt(masterData[(int)Column.Id], 0);
				name = masterData[(int)Column.Name];
				description = masterData[(int)Column.Description];
				// Speed is the only column parsed as a float.
				speed = Utility.TryParseFloat(masterData[(int)Column.Speed], 0);
				falterResist = Utility.TryParseInt(masterData[(int)Column.FalterResist], 0);
				downResist = Utility.TryParseInt(masterData[(int)Column.DownResist], 0);
				deckCost = Utility.TryParseInt(masterData[(int)Column.DeckCost], 0);
				rebuildTime = Utility.TryParseInt(masterData[(int)Column.RebuildTime], 0);
				assetPath = masterData[(int)Column.AssetPath];
				boardAssetPath = masterData[(int)Column.BoardAssetPath];
				iconAssetPath = masterData[(int)Column.IconAssetPath];
				iconFile = masterData[(int)Column.IconFile];
				

				// Both lookups run only after id is parsed, since they key on it.
				if(!CharaNameMaster.Instance.TryGetMasterDataByCharacterId(id, out charaNameMaster))
				{
					// Setting null here is what makes the getters above choose the CSV text.
					charaNameMaster = null;
				}
				if (!CharaDescriptionMaster.Instance.TryGetMasterDataByCharacterId(id, out charaDescriptionMaster))
				{
					charaDescriptionMaster = null;
				}
			}
			catch (IndexOutOfRangeException e)
			{
				// A row shorter than twelve fields lands here and is rethrown with its first
				// field, or Empty when it has none.
				if(0 != masterData.Length)
				{
					throw new IndexOutOfRangeException(" CharaMasterData : Num Of Column Error " + masterData[0], e);
				}
				else
				{
					throw new IndexOutOfRangeException(" CharaMasterData : Num Of Column Error Empty", e);
				}
			}
			catch (FormatException e)
			{
				if (0 != masterData.Length)
				{
					throw new FormatException(" CharaMasterData : " + masterData[0], e);
				}
				else
				{
					throw new FormatException(" CharaMasterData : Empty", e);
				}
			}
		}
	}

}
