/*
 * Turns one CSV row into an immutable item-set record: its own ID and name, the achievement it
 * belongs to, an item ID and a stack count. AchievementItemSetMaster groups these records by
 * AchievementId. A row needs at least five cells, and errors are rethrown with the first cell in
 * the message.
 */
using System;
namespace Fenlaria.Common.XwMaster
{
	public class AchievementItemSetMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			Name = 1,
			AchievementId = 2,
			ItemId = 3,
			Stack = 4
		}

		private readonly int id;
		private readonly string name;
		private readonly int achievementId;
		private readonly int itemId;
		private readonly int stack;

		// Properties
		public int ID
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}

		public int AchievementId
		{
			get { return achievementId; }
		}

		public int ItemId
		{
			get { return itemId; }
		}

		public int Stack
		{
			get { return stack; }
		}

		// Methods
		public AchievementItemSetMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				name = masterData[(byte)Column.Name];
				// Each achievement's constructor looks up item sets by its own ID against this
				// value and throws if none match.
				achievementId = Utility.TryParseInt(masterData[(byte)Column.AchievementId], 0);
				itemId = Utility.TryParseInt(masterData[(byte)Column.ItemId], 0);
				stack = Utility.TryParseInt(masterData[(byte)Column.Stack], 0);
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" AchievementItemSetMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" AchievementItemSetMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" AchievementItemSetMasterData : " + masterData[0], e);
				}
				throw new FormatException(" AchievementItemSetMasterData : Empty", e);
			}
		}
	}
}
