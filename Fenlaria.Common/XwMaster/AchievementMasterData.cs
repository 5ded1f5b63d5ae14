/*
 * Builds one achievement record from a fifteen-column CSV row and, while doing so, joins it to its
 * category, period and item-set rows from other singleton masters. Scalar fields are parsed first.
 * The category lookup and the item-set lookup must then both succeed, or a plain Exception naming
 * the ID is thrown. A missing period is allowed and leaves the date properties null. Because of
 * these lookups, the category, period and item-set masters must already be loaded when a row is
 * constructed.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
namespace Fenlaria.Common.XwMaster
{
	public class AchievementMasterData : Fenlaria.Common.Master.IFenlariaMasterData
	{
		private enum Column : byte
		{
			Id = 0,
			Title = 1,
			AchievementCategoryId = 2,
			SortId = 3,
			PrevAchievementId = 4,
			Description = 5,
			AchievementPeriodId = 6,
			LowerPlayerGradeTitleId = 7,
			UpperPlayerGradeTitleId = 8,
			OccurScript = 9,
			AchievementCountId = 10,
			CountThreshold = 11,
			SecretFlag = 12,
			DisableFlag = 13,
			AchievementTabId = 14
		}

		/// <summary>
		/// The constructor replaces this empty list with the list returned from
		/// TryGetMasterDataList, which on success is the item-set master's own group list.
		/// </summary>
		private readonly System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData> itemSetList = new System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData>();
		private readonly int id;
		private readonly string title;
		private readonly Fenlaria.Common.GameParameter.AchievementCategory category;
		private readonly Fenlaria.Common.XwMaster.AchievementCategoryMasterData categoryMaster;
		private readonly int sortId;
		private readonly int prevAchievementId;
		private readonly string description;
		private readonly int achievementPeriodId;
		private readonly int lowerPlayerGradeTitleId;
		private readonly int upperPlayerGradeTitleId;
		private readonly string occurScript;
		protected readonly int countId;
		private readonly int countThreshold;
		private readonly bool secretFlag;
		private readonly bool disableFlag;
		private readonly int tabId;
		/// <summary>
		/// Null when the row's period ID has no matching period row; Start, End and
		/// RewardReceiveDays check for that.
		/// </summary>
		private readonly Fenlaria.Common.XwMaster.AchievementPeriodMasterData periodMaster;

		// Properties
		public int ID
		{
			get { return id; }
		}

		public string Title
		{
			get { return title; }
		}

		public Fenlaria.Common.GameParameter.AchievementCategory Category
		{
			get { return category; }
		}

		public Fenlaria.Common.XwMaster.AchievementCategoryMasterData CategoryMaster
		{
			get { return categoryMaster; }
		}

		public int SortId
		{
			get { return sortId; }
		}

		public int PrevAchievementId
		{
			get { return prevAchievementId; }
		}

		public string Description
		{
			get { return description; }
		}

		public int LowerPlayerGradeTitleId
		{
			get { return lowerPlayerGradeTitleId; }
		}

		public int UpperPlayerGradeTitleId
		{
			get { return upperPlayerGradeTitleId; }
		}

		public string OccurScript
		{
			get { return occurScript; }
		}

		public int CountId
		{
			get { return countId; }
		}

		public int CountThreshold
		{
			get { return countThreshold; }
		}

		public bool SecretFlag
		{
			get { return secretFlag; }
		}

		public bool DisableFlag
		{
			get { return disableFlag; }
		}

		public int TabId
		{
			get { return tabId; }
		}

		/// <summary>
		/// Null either when there is no period row or when the period row's start cell did not
		/// parse as a date.
		/// </summary>
		public System.Nullable<System.DateTime> Start
		{
			get
			{
				if (periodMaster == null)
				{
					return null;
				}
				return periodMaster.Start;
			}
		}

		public System.Nullable<System.DateTime> End
		{
			get
			{
				if (periodMaster == null)
				{
					return null;
				}
				return periodMaster.End;
			}
		}

		/// <summary>
		/// Falls back to 0 when no period row is linked, so this value cannot be told apart from a
		/// period that sets zero days.
		/// </summary>
		public int RewardReceiveDays
		{
			get
			{
				if (periodMaster == null)
				{
					return 0;
				}
				return periodMaster.RewardReceiveDays;
			}
		}

		public System.Collections.Generic.List<Fenlaria.Common.XwMaster.AchievementItemSetMasterData> ItemSetList
		{
			get { return itemSetList; }
		}

		// Methods
		public AchievementMasterData(string[] masterData)
		{
			try
			{
				id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
				title = masterData[(byte)Column.Title];
				// The parsed int is narrowed to a byte before becoming the enum, so in the default
				// unchecked context 300 becomes 44. The same byte is used as the category lookup
				// key below.
				category = (Fenlaria.Common.GameParameter.AchievementCategory)(byte)Utility.TryParseInt(masterData[(byte)Column.AchievementCategoryId], 0);
				sortId = Utility.TryParseInt(masterData[(byte)Column.SortId], 0);
				prevAchievementId = Utility.TryParseInt(masterData[(byte)Column.PrevAchievementId], 0);
				description = masterData[(byte)Column.Description];
				achievementPeriodId = Utility.TryParseInt(masterData[(byte)Column.AchievementPeriodId], 0);
				lowerPlayerGradeTitleId = Utility.TryParseInt(masterData[(byte)Column.LowerPlayerGradeTitleId], 0);
				upperPlayerGradeTitleId = Utility.TryParseInt(masterData[(byte)Column.UpperPlayerGradeTitleId], 0);
				occurScript = masterData[(byte)Column.OccurScript];
				countId = Utility.TryParseInt(masterData[(byte)Column.AchievementCountId], 0);
				countThreshold = Utility.TryParseInt(masterData[(byte)Column.CountThreshold], 0);
				secretFlag = Utility.TryParseInt(masterData[(byte)Column.SecretFlag], 0) == 1;
				disableFlag = Utility.TryParseInt(masterData[(byte)Column.DisableFlag], 0) == 1;
				tabId = Utility.TryParseInt(masterData[(byte)Column.AchievementTabId], 0);
				// The exceptions thrown here are neither IndexOutOfRangeException nor
				// FormatException, so they pass through the catch blocks below unchanged.
				if (!Fenlaria.Common.XwMaster.AchievementCategoryMaster.Instance.TryGetMasterData((byte)category, out categoryMaster))
				{
					throw new Exception("AchievementCategoryMasterData not found. Id=" + id);
				}
				// Setting null on a miss makes the no-period case explicit, and the date and
				// reward getters rely on it.
				if (!Fenlaria.Common.XwMaster.AchievementPeriodMaster.Instance.TryGetMasterData(achievementPeriodId, out periodMaster))
				{
					periodMaster = null;
				}
				// An achievement with no item-set row makes this constructor throw, so every
				// achievement ID needs at least one row in the item-set table.
				if (!Fenlaria.Common.XwMaster.AchievementItemSetMaster.Instance.TryGetMasterDataList(id, out itemSetList))
				{
					throw new Exception("AchievementItemSetMasterData not found. Id=" + id);
				}
			}
			catch (IndexOutOfRangeException e)
			{
				if (masterData.Length != 0)
				{
					throw new IndexOutOfRangeException(" AchievementMasterData : Num Of Column Error " + masterData[0], e);
				}
				throw new IndexOutOfRangeException(" AchievementMasterData : Num Of Column Error Empty", e);
			}
			catch (FormatException e)
			{
				if (masterData.Length != 0)
				{
					throw new FormatException(" AchievementMasterData : " + masterData[0], e);
				}
				throw new FormatException(" AchievementMasterData : Empty", e);
			}
		}

		/// <summary>
		/// Hands the ID and the raw occur script to a caller-supplied compiler. Nothing is compiled
		/// or cached here, and a null compiler throws NullReferenceException.
		/// </summary>
		public void CompileOccurScript(System.Action<int, string> compiler)
		{
			compiler(ID, occurScript);
		}
	}
}
