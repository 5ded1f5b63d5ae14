/*
 * Builds one character name record from a CSV row, holding an ID, a character ID and the name in
 * Japanese, English, traditional Chinese and simplified Chinese. Name returns the entry for
 * Utility.Language, or the Japanese name if that language is absent. Rows shorter than six cells
 * throw an IndexOutOfRangeException quoting the first cell.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
namespace Fenlaria.Common.XwMaster
{
	public class CharaNameMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			CharacterId = 1,
			Name = 2,
			English = 3,
			ChineseTraditional = 4,
			ChineseSimplified = 5
		}

		private readonly int id;
		private readonly int characterId;
		/// <summary>
		/// Starts with a Japanese entry so that the fallback key used by Name exists; the
		/// constructor replaces its value with the Name column.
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
		/// With Utility.Language set to English, for example, the English column is returned even
		/// if it is blank. Only a language with no key at all falls back to Japanese.
		/// </summary>
		public string Name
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
		public CharaNameMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				characterId = Utility.TryParseInt(masterData[(byte)Column.CharacterId], 0);
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.Japanese] = masterData[(byte)Column.Name];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.English] = masterData[(byte)Column.English];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.ChineseTraditional] = masterData[(byte)Column.ChineseTraditional];
				multiLanguageDic[Fenlaria.Common.GameParameter.Language.ChineseSimplified] = masterData[(byte)Column.ChineseSimplified];
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" CharaNameMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" CharaNameMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" CharaNameMasterData : " + masterData[0], e);
				}
				throw new FormatException(" CharaNameMasterData : Empty", e);
			}
		}
	}
}
