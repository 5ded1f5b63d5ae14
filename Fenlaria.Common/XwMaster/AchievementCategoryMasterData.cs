/*
 * Turns one CSV row of strings into an immutable achievement category record with an ID, a name
 * and an icon ID, reading each field by its position from the Column enum. Row-shape and parse
 * errors are rethrown with the row's first cell attached, so the failing row can be found.
 */
using System;
namespace Fenlaria.Common.XwMaster
{
	public class AchievementCategoryMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			Name = 1,
			IconId = 2
		}

		private readonly int id;
		private readonly string name;
		private readonly int iconId;

		// Properties
		public int ID
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}

		// Methods
		public AchievementCategoryMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				name = masterData[(byte)Column.Name];
				iconId = Utility.TryParseInt(masterData[(byte)Column.IconId], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				// The length check keeps masterData[0] from throwing again inside the handler when
				// the row is empty.
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" AchievementCategoryMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" AchievementCategoryMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" AchievementCategoryMasterData : " + masterData[0], e);
				}
				throw new FormatException(" AchievementCategoryMasterData : Empty", e);
			}
		}
	}
}
