/*
 * Reads every master table the tests need from fixture files copied next to the test assembly, one
 * table at a time through one generic helper. LoadAll calls Load once for each table singleton, in
 * a fixed order. Load turns off decryption through the shared Utility setting and asserts that the
 * table's own file parsed. Because each Load asserts, the first table that fails stops LoadAll at
 * that point, names that table's file in the failure, and leaves the later tables unread.
 */
using System;
using System.IO;
using Fenlaria.Common.Master;
using Fenlaria.Common.XwMaster;
using Xunit;
using XwCharaMaster = Fenlaria.Common.XwMaster.CharaMaster;
using CharaMaster = Fenlaria.Common.Master.CharaMaster;

namespace Fenlaria.Common.Tests
{
    /// <summary>Loads the plain master fixtures in tests/masters, tables that others look up first.</summary>
    static class Masters
    {
        /// <summary>
        /// Resolved from AppContext.BaseDirectory, the folder the test assembly runs from, so the
        /// fixture files must be copied into a masters subfolder of the build output; a path
        /// relative to the source tree would not be found.
        /// </summary>
        public static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "masters");

        /// <summary>
        /// Works for any master singleton whose rows implement IFenlariaMasterData; the file it
        /// reads is the master's own Filename joined to Folder.
        /// </summary>
        public static void Load<T>(FenlariaMaster<T> master) where T : IFenlariaMasterData
        {
            // IsDecrypt is set on the Utility type rather than on the master, so every later read
            // shares it; setting it before each load keeps the fixtures read as plain files even
            // if other code turned it on in between.
            Utility.IsDecrypt = false;
            // ReadMasterData reports success as a bool; passing the filename as the assertion
            // message makes a failed load name the file that broke.
            Assert.True(master.ReadMasterData(Path.Combine(Folder, master.Filename)), master.Filename);
        }

        public static void LoadAll()
        {
            // Each table finishes loading before the next one starts, in the order listed; a
            // failed assertion throws, so the tables after it are not loaded by this call.
            Load(AffiliationForceMaster.Instance);
            Load(AliasParticleMaster.Instance);
            Load(AliasWordMaster.Instance);
            Load(AnimationMaster.Instance);
            Load(AnimationActSetMaster.Instance);
            Load(AnimationPackMaster.Instance);
            Load(AnimationRunListMaster.Instance);
            Load(BattleRuleMaster.Instance);
            Load(BattleFieldMaster.Instance);
            Load(BattleFieldLayoutTacticsMaster.Instance);
            Load(BattleFieldLayoutChainSetMaster.Instance);
            Load(BattleFieldLayoutTransportPositionMaster.Instance);
            Load(BattleFieldLayoutMaster.Instance);
            Load(BattleFieldTimeEventMaster.Instance);
            Load(ColorMaster.Instance);
            Load(StateEffectLevelMaster.Instance);
            Load(StateEffectMaster.Instance);
            Load(TextMaster.Instance);
            Load(VersionMaster.Instance);
            Load(CharaVoiceMaster.Instance);
            Load(SkillBlowPatternMaster.Instance);
            Load(SkillBulletMasterClient.Instance);
            Load(SkillBulletOffsetMaster.Instance);
            Load(SkillBulletCurveMaster.Instance);
            Load(SkillBulletSetMaster.Instance);
            Load(SkillBulletBulletSetMaster.Instance);
            Load(SkillAimingMarkerMaster.Instance);
            Load(SkillCastMarkerMaster.Instance);
            Load(SkillMarkerMaster.Instance);
            Load(SkillGrappleMaster.Instance);
            Load(SkillGrappleBulletSetMaster.Instance);
            Load(SkillGrappleDefenseDetailMaster.Instance);
            Load(SkillGravitySetMaster.Instance);
            Load(SkillInvincibleArmorSetMaster.Instance);
            Load(SkillMoveSetMaster.Instance);
            Load(SkillSuperArmorSetMaster.Instance);
            Load(SkillDisplayNameMaster.Instance);
            Load(SkillEffectMaster.Instance);
            Load(SkillMotionEffectSetMaster.Instance);
            Load(SkillMotionMoveSetMaster.Instance);
            Load(SkillMotionMaster.Instance);
            Load(SkillMasterClient.Instance);

            Load(IconMaster.Instance);
            Load(ItemMaster.Instance);
            Load(RewardItemMaster.Instance);
            Load(LoginBonusRewardSetMaster.Instance);
            Load(LoginBonusMaster.Instance);
            Load(BattleResultMaster.Instance);
            Load(RewardBattleResultItemGroupSetMaster.Instance);
            Load(RewardBattleResultMaster.Instance);
            Load(AchievementCategoryMaster.Instance);
            Load(AchievementCountMaster.Instance);
            Load(AchievementItemSetMaster.Instance);
            Load(AchievementPeriodMaster.Instance);
            Load(AchievementTabMaster.Instance);
            Load(AchievementMaster.Instance);
            Load(BattleLevelMaster.Instance);
            Load(CharaNameMaster.Instance);
            Load(CharaDescriptionMaster.Instance);
            // Two classes share the name CharaMaster, one in each master namespace; the aliases at
            // the top of the file tell them apart, and both tables are loaded here.
            Load(XwCharaMaster.Instance);
            Load(CharaMaster.Instance);
            Load(CharaLevelMaster.Instance);
            Load(CharaRankMaster.Instance);
            Load(CharaEvolutionBonusMaster.Instance);
            Load(CharaEvolutionMaterialMaster.Instance);
            Load(CharaEvolutionPriceMaster.Instance);
            Load(CharaInitSlotMaster.Instance);
            Load(CharaInitSynchroBonusMaster.Instance);
            Load(CharaInitSynchroCountMaster.Instance);
            Load(CharaPowerupBonusMaster.Instance);
            Load(CharaPowerupExperienceMaster.Instance);
            Load(CharaPowerupPriceMaster.Instance);
            Load(CharaPowerupLevelMaster.Instance);
            Load(CharaSlotAttachPriceMaster.Instance);
            Load(CharaSlotPowerupRateMaster.Instance);
            Load(CharaSynchroElectCountMaster.Instance);
            Load(CharaSynchroPriceMaster.Instance);
            Load(CharaSynchroRestrictionMaster.Instance);
            Load(CommonSettingMaster.Instance);
            Load(NgWordMaster.Instance);
            Load(OkWordMaster.Instance);
            Load(ShopItemMaster.Instance);
            Load(ShopTicketMaster.Instance);

            Load(ObjectParameterMaster.Instance);
            Load(ObjectUserInterfaceMaster.Instance);
            Load(ObjectNameMaster.Instance);
            Load(ObjectMaster.Instance);
            Load(ObjectObjectSetMaster.Instance);
            Load(ObjectDropItemSetMaster.Instance);
        }
    }
}
