/*
 * Gathers the byte keys used in packet parameter maps. The first group mirrors ParameterCode
 * entries by casting them, so those keys move with that enum. The second group is plain numbers
 * assigned in list order. Because the values are const, each one is copied into the code that uses
 * it when that code is compiled, so changing a value takes effect only in assemblies rebuilt
 * afterwards.
 */
namespace Fenlaria.Common.PacketCode
{
	/// <summary>
	/// Byte constants for packet parameter keys. A name that ParameterCode also has keeps that number;
	/// the others take 194 and up, past every ParameterCode value, so no two keys of a packet meet.
	/// </summary>
	public static class ParameterKey
	{
		/// <summary>
		/// These casts are evaluated at compile time, so a renumbered ParameterCode entry changes
		/// the key here as soon as this class is rebuilt.
		/// </summary>
		public const byte AreaType = (byte)ParameterCode.AreaType;
		public const byte BulletId = (byte)ParameterCode.BulletId;
		public const byte BulletSetId = (byte)ParameterCode.BulletSetId;
		public const byte Capacity = (byte)ParameterCode.Capacity;
		public const byte ChildBulletSetId = (byte)ParameterCode.ChildBulletSetId;
		public const byte Direction = (byte)ParameterCode.Direction;
		public const byte Effect = (byte)ParameterCode.Effect;
		public const byte EntrantType = (byte)ParameterCode.EntrantType;
		public const byte Id = (byte)ParameterCode.Id;
		public const byte InFieldTargetId = (byte)ParameterCode.InFieldTargetId;
		public const byte Judge = (byte)ParameterCode.Judge;
		public const byte MaxHitPoint = (byte)ParameterCode.MaxHitPoint;
		public const byte Money = (byte)ParameterCode.Money;
		public const byte Name = (byte)ParameterCode.Name;
		public const byte Price = (byte)ParameterCode.Price;
		public const byte Result = (byte)ParameterCode.Result;
		public const byte Status = (byte)ParameterCode.Status;
		public const byte TacticalId = (byte)ParameterCode.TacticalId;
		public const byte Win = (byte)ParameterCode.Win;

		/// <summary>
		/// The numbered keys run from 194 through 244 with no gaps, 51 in all, which leaves only
		/// 245 to 255 free in a byte. A new key takes the next free number, and no number may be
		/// used twice.
		/// </summary>
		public const byte Ability = 194;
		public const byte AccountCode = 195;
		public const byte AddOnCharge = 196;
		public const byte AddPowerupSlotResult = 197;
		public const byte Addon = 198;
		public const byte AutoState = 199;
		public const byte BasePlayerCharacterUuid = 200;
		public const byte BattleLevel = 201;
		public const byte BonusAttack = 202;
		public const byte BonusDefense = 203;
		public const byte BonusExtra = 204;
		public const byte BonusHitPoint = 205;
		public const byte ChangeState = 206;
		public const byte Character = 207;
		public const byte Close = 208;
		public const byte Continue = 209;
		public const byte Count = 210;
		public const byte CreatePlayerResult = 211;
		public const byte CurrentSlotIndex = 212;
		public const byte DeckId = 213;
		public const byte DeleteCount = 214;
		public const byte ElapsedTime = 215;
		public const byte EnterLobbyResult = 216;
		public const byte Handle = 217;
		public const byte InFieldCasterId = 218;
		public const byte Index = 219;
		public const byte LockFlag = 220;
		public const byte MailLockResult = 221;
		public const byte ManualState = 222;
		public const byte Parameter = 223;
		public const byte Parameter_CompleteAchievement = 224;
		public const byte Parameter_MailBox = 225;
		public const byte Parameter_PlayerStatus = 226;
		public const byte Parameters = 227;
		public const byte PlayerCharacterUuids = 228;
		public const byte Posture = 229;
		public const byte PowerupResult = 230;
		public const byte Rank = 231;
		public const byte ReadCount = 232;
		public const byte ReadFlag = 233;
		public const byte ReceiveCount = 234;
		public const byte RewardBattleResultDetail = 235;
		public const byte Rotation = 236;
		public const byte SlotNum = 237;
		public const byte SoldPrice = 238;
		public const byte Start = 239;
		public const byte Success = 240;
		public const byte SynchroBonus = 241;
		public const byte Team = 242;
		public const byte Tipsprice1st = 243;
		/// <summary>
		/// Both ends of a connection must map the same byte to the same field, so renumbering an
		/// existing key breaks exchange with any peer built with the old value.
		/// </summary>
		public const byte Username = 244;
	}
}
