/*
 * Turns one CSV row into a character description keyed by its own ID and by a character ID,
 * holding the text in four languages. Description picks the text for Utility.Language and falls
 * back to Japanese when that language has no entry. A row needs at least six cells.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
namespace Fenlaria.Common.XwMaster
{
	public class CharaDescriptionMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			CharacterId = 1,
			Description = 2,
			English = 3,
			ChineseTraditional = 4,
			ChineseSimplified = 5
		}

		private readonly int id;
		private readonly int characterId;
		/// <summary>
		/// The constructor overwrites this Japanese seed entry; the seed keeps the fallback key
		/// present in the dictionary from the start.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Fenlaria.Common.GameParameter.Language, string> multiLanguageDic = new System.Collections.Generic.Dictionary<Fenlaria.Common.GameParameter.Language, string>
		{
			{ Fenlaria.Common.GameParameter.Language.Japanese, "" }
		};

		// Properties
		public int ID
		{
			get { return id; }
		}

		public int CharacterId
		{
			get { return characterId; }
		}

		/// <summary>
		/// After construction the dictionary holds exactly four keys, so any other Language value
		/// gets the Japanese text.
		/// </summary>
		public string Description
		{
			get
			{
				if (multiLanguageDic.ContainsKey(Utility.Language))
				{
					return multiLanguageDic[Utility.Language];
				}
				return multiLanguageDic[Fenlaria.Common.GameParameter.Language.Japanese];
			}
		}

		// Methods
		public CharaDescriptionMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
				// The Description column holds the Japanese text. A blank translation cell is
				// stored as given, and Description returns it without falling back to Japanese,
				// since the key exists.
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.Japanese] = masterData[(byte)Column.Description];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.English] = masterData[(byte)Column.English];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.ChineseTraditional] = masterData[(byte)Column.ChineseTraditional];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.ChineseSimplified] = masterData[(byte)Column.ChineseSimplified];
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" CharaDescriptionMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" CharaDescriptionMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" CharaDescriptionMasterData : " + masterData[0], e);
				}
				throw new FormatException(" CharaDescriptionMasterData : Empty", e);
			}
		}
	}
}
