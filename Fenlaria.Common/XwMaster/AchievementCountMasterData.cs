/*
 * Builds one immutable achievement count record from a CSV row: an ID, a name, count and reset
 * timing enums, a reset-at-battle flag and a script string. Columns are read by position through
 * the Column enum, so a row needs at least six cells. Shorter rows fail with an
 * IndexOutOfRangeException that carries the first cell.
 */
using System;
using Fenlaria.Common.GameParameter;
namespace Fenlaria.Common.XwMaster
{
	public class AchievementCountMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			Name = 1,
			CountTimingId = 2,
			ResetTimingId = 3,
			ResetAtBattleFlag = 4,
			Script = 5
		}

		private readonly int id;
		private readonly string name;
		private readonly Fenlaria.Common.GameParameter.AchievementCountTiming countTiming;
		private readonly Fenlaria.Common.GameParameter.AchievementResetTiming resetTiming;
		private readonly bool resetAtBattleFlag;
		private readonly string script;

		// Properties
		public int ID
		{
			get { return id; }
		}

		public string Name
		{
			get { return name; }
		}

		public Fenlaria.Common.GameParameter.AchievementCountTiming CountTiming
		{
			get { return countTiming; }
		}

		public Fenlaria.Common.GameParameter.AchievementResetTiming ResetTiming
		{
			get { return resetTiming; }
		}

		public bool ResetAtBattleFlag
		{
			get { return resetAtBattleFlag; }
		}

		public string Script
		{
			get { return script; }
		}

		// Methods
		public AchievementCountMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				name = masterData[(byte)Column.Name];
				// The timing columns are parsed as bytes and cast straight to the enums with no
				// range check, so a cell of 7 yields enum value 7 even if no member has that
				// value.
				countTiming = (Fenlaria.Common.GameParameter.AchievementCountTiming)Utility.TryParseByte(masterData[(byte)Column.CountTimingId], 0);
				resetTiming = (Fenlaria.Common.GameParameter.AchievementResetTiming)Utility.TryParseByte(masterData[(byte)Column.ResetTimingId], 0);
				// Only the exact value 1 sets the flag; 0, 2 or -1 all give false.
				resetAtBattleFlag = Utility.TryParseInt(masterData[(byte)Column.ResetAtBattleFlag], 0) == 1;
				script = masterData[(byte)Column.Script];
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" AchievementCountMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" AchievementCountMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" AchievementCountMasterData : " + masterData[0], e);
				}
				throw new FormatException(" AchievementCountMasterData : Empty", e);
			}
		}
	}
}
