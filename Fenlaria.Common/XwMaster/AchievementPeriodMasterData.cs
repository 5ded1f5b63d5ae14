/*
 * Turns one CSV row into an immutable period record with an ID, a name, optional start and end
 * times and a number of reward receive days. Dates that do not parse become null instead of
 * throwing, so a blank or malformed date cell leaves that end of the period null.
 */
using System;
namespace Fenlaria.Common.XwMaster
{
	public class AchievementPeriodMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			Name = 1,
			Start = 2,
			End = 3,
			RewardReceiveDays = 4
		}

		private readonly int id;
		private readonly string name;
		private readonly System.Nullable<System.DateTime> start;
		private readonly System.Nullable<System.DateTime> end;
		private readonly int rewardReceiveDays;

		// Properties
		public int ID
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}

		public System.Nullable<System.DateTime> Start
		{
			get { return start; }
		}

		public System.Nullable<System.DateTime> End
		{
			get { return end; }
		}

		public int RewardReceiveDays
		{
			get { return rewardReceiveDays; }
		}

		// Methods
		public AchievementPeriodMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				name = masterData[(byte)Column.Name];
				// Index 4 is read first, so any row with fewer than five cells fails here before
				// either date is parsed.
				rewardReceiveDays = Utility.TryParseInt(masterData[(byte)Column.RewardReceiveDays], 0);
				DateTime startTime;
				// DateTime.TryParse uses the current culture, so the same cell can parse
				// differently under different regional settings. A failed parse gives null, not an
				// exception.
				if (DateTime.TryParse(masterData[(byte)Column.Start], out startTime))
				{
					start = startTime;
				}
				else
				{
					start = null;
				}
				DateTime endTime;
				if (DateTime.TryParse(masterData[(byte)Column.End], out endTime))
				{
					end = endTime;
				}
				else
				{
					end = null;
				}
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" AchievementPeriodMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" AchievementPeriodMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" AchievementPeriodMasterData : " + masterData[0], e);
				}
				throw new FormatException(" AchievementPeriodMasterData : Empty", e);
			}
		}
	}
}
