/*
 * Integration tests for the master tables, run against fixture CSVs that Masters.LoadAll loads
 * from Masters.Folder. They check that each table finds its rows by ID and that rows resolve links
 * into other tables. They check that grouped, ranked, random and fallback lookups pick the
 * expected rows, that texts follow Utility.Language, and that the reader reports repeated keys,
 * short rows and bad numbers. The assembly attribute turns off parallel runs, because the tables,
 * Utility.Language, Utility.IsDecrypt and CompressCrypto.Password are static and shared by every
 * test in the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;
using Fenlaria.Common.XwMaster;
using Xunit;
using XwCharaMaster = Fenlaria.Common.XwMaster.CharaMaster;
using CharaMaster = Fenlaria.Common.Master.CharaMaster;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenlaria.Common.Tests
{
    public class MasterTests
    {
        /// <summary>
        /// An ID that no fixture table may contain; Finds and the negative lookups depend on it
        /// being absent.
        /// </summary>
        const int Absent = 9999;

        /// <summary>
        /// For each ID the row must be found and must report that same ID, which catches a row
        /// stored under the wrong key. The table name and the ID in the message show which lookup
        /// failed.
        /// </summary>
        static void Finds<T>(FenlariaMaster<T> master, params int[] ids) where T : IFenlariaMasterData
        {
            T data;
            foreach (int id in ids)
            {
                Assert.True(master.TryGetMasterData(id, out data), master.Filename + " " + id);
                Assert.Equal(id, data.ID);
            }
            Assert.False(master.TryGetMasterData(Absent, out data), master.Filename);
        }

        [Fact]
        public void EveryTableLoadsItsCsvAndFindsTheRowsItHolds()
        {
            // loaded twice: a reload replaces every table's rows and indexes
            Masters.LoadAll();
            // The second call would fail with the "ID Key overlaps" ArgumentException if a table
            // kept the rows of the first call.
            Masters.LoadAll();

            Finds(AffiliationForceMaster.Instance, 1, 2);
            Finds(AliasParticleMaster.Instance, 1, 2);
            Finds(AliasWordMaster.Instance, 1, 3);
            // Count is the number of rows, so the fixture holds exactly one row besides IDs 1 and
            // 3.
            Assert.Equal(3, AliasWordMaster.Instance.Count);
            Finds(AnimationMaster.Instance, 1, 3);
            Finds(AnimationActSetMaster.Instance, 1, 2);
            Finds(AnimationPackMaster.Instance, 1, 3);
            Finds(AnimationRunListMaster.Instance, 1);
            Finds(BattleRuleMaster.Instance, 1, 2);
            // int.MaxValue shows that IDs are read across the full int range.
            Finds(BattleFieldMaster.Instance, 1, 2, int.MaxValue);
            Finds(BattleFieldLayoutMaster.Instance, 11, 12);
            Finds(BattleFieldLayoutTransportPositionMaster.Instance, 1);
            Finds(BattleFieldTimeEventMaster.Instance, 1, 3);
            Finds(ColorMaster.Instance, 1, 2);
            Finds(StateEffectLevelMaster.Instance, 1, 2);
            Finds(StateEffectMaster.Instance, 1);
            Finds(TextMaster.Instance, 1, 2);
            Finds(VersionMaster.Instance, 1, 2);
            Finds(CharaVoiceMaster.Instance, 1);
            Finds(SkillBlowPatternMaster.Instance, 1);
            Finds(SkillBulletMasterClient.Instance, 1, 2);
            Finds(SkillBulletOffsetMaster.Instance, 1);
            Finds(SkillBulletCurveMaster.Instance, 1);
            Finds(SkillBulletSetMaster.Instance, 1, 2);
            Finds(SkillBulletBulletSetMaster.Instance, 1);
            Finds(SkillAimingMarkerMaster.Instance, 1);
            Finds(SkillCastMarkerMaster.Instance, 1);
            Finds(SkillMarkerMaster.Instance, 1);
            Finds(SkillGrappleMaster.Instance, 1);
            Finds(SkillGrappleBulletSetMaster.Instance, 1);
            Finds(SkillGrappleDefenseDetailMaster.Instance, 1);
            Finds(SkillGravitySetMaster.Instance, 1);
            Finds(SkillInvincibleArmorSetMaster.Instance, 1);
            Finds(SkillMoveSetMaster.Instance, 1);
            Finds(SkillSuperArmorSetMaster.Instance, 1, 2);
            Finds(SkillDisplayNameMaster.Instance, 1);
            Finds(SkillEffectMaster.Instance, 1);
            Finds(SkillMotionEffectSetMaster.Instance, 1);
            Finds(SkillMotionMoveSetMaster.Instance, 1);
            Finds(SkillMotionMaster.Instance, 1);
            Finds(SkillMasterClient.Instance, 1001, 1002);
            Finds(IconMaster.Instance, 1);
            Finds(ItemMaster.Instance, 501, 502);
            Finds(RewardItemMaster.Instance, 1, 3);
            Finds(LoginBonusRewardSetMaster.Instance, 1, 3);
            Finds(LoginBonusMaster.Instance, 1, 2);
            // 0 is a valid row ID here and is distinct from a missing row.
            Finds(BattleResultMaster.Instance, 0, 1, 2);
            Finds(RewardBattleResultItemGroupSetMaster.Instance, 1, 3);
            Finds(RewardBattleResultMaster.Instance, 1, 2);
            Finds(AchievementCategoryMaster.Instance, 1, 3);
            Finds(AchievementCountMaster.Instance, 1, 2);
            Finds(AchievementItemSetMaster.Instance, 1, 3);
            Finds(AchievementPeriodMaster.Instance, 1);
            Finds(AchievementTabMaster.Instance, 1);
            Finds(AchievementMaster.Instance, 1, 2);
            Finds(CharaNameMaster.Instance, 1, 2);
            Finds(CharaDescriptionMaster.Instance, 1, 2);
            // The two aliases are separate tables from two namespaces that share the IDs 101 and
            // 102.
            Finds(XwCharaMaster.Instance, 101, 102);
            Finds(CharaMaster.Instance, 101, 102);
            Finds(CharaLevelMaster.Instance, 1, 2);
            Finds(CharaEvolutionBonusMaster.Instance, 1, 2);
            Finds(CharaEvolutionMaterialMaster.Instance, 1, 3);
            Finds(CharaEvolutionPriceMaster.Instance, 1, 2);
            Finds(CharaInitSlotMaster.Instance, 1, 2);
            Finds(CharaInitSynchroBonusMaster.Instance, 1, 2);
            Finds(CharaInitSynchroCountMaster.Instance, 1, 3);
            Finds(CharaPowerupBonusMaster.Instance, 1, 2);
            Finds(CharaSynchroElectCountMaster.Instance, 1, 2);
            Finds(CharaSynchroPriceMaster.Instance, 1, 2);
            Finds(CharaSynchroRestrictionMaster.Instance, 1, 2);
            Finds(NgWordMaster.Instance, 1, 2);
            Finds(OkWordMaster.Instance, 1);
            Finds(ShopItemMaster.Instance, 1);
            Finds(ShopTicketMaster.Instance, 1);
            Finds(ObjectParameterMaster.Instance, 1, 2);
            Finds(ObjectUserInterfaceMaster.Instance, 1, 2);
            Finds(ObjectNameMaster.Instance, 1);
            Finds(ObjectMaster.Instance, 1, 2);
            Finds(ObjectObjectSetMaster.Instance, 1);
            Finds(ObjectDropItemSetMaster.Instance, 1, 3);
        }

        [Fact]
        public void RowsResolveTheRowsTheyLinkTo()
        {
            // Each test loads every table itself, because test order is not fixed and the reader
            // test leaves some tables holding its temporary rows or none.
            Masters.LoadAll();
            BattleFieldMasterData field;
            Assert.True(BattleFieldMaster.Instance.TryGetMasterData(2, out field));
            // Links are followed through properties, so field 2 reaches battle rule row 2.
            Assert.Equal(2, field.BattleRule.ID);
            Assert.Equal(5, field.MaxNumOfEntrant);
            // The expected text uses Environment.NewLine, so the break stored in the field's info
            // comes back as the platform newline.
            Assert.Equal("First" + Environment.NewLine + "field", BattleFieldMaster.Instance.GetMasterDataList.Single(f => f.ID == 1).Info);

            StateEffectMasterData effect;
            Assert.True(StateEffectMaster.Instance.TryGetMasterData(1, out effect));
            Assert.Equal(2, effect.Color.ID);
            string message;
            Assert.True(effect.TryGetDisplayMessage(2, out message));
            Assert.Equal("毒2", message);

            ObjectMasterData slime;
            Assert.True(ObjectMaster.Instance.TryGetMasterData(1, out slime));
            Assert.Equal(120, slime.ObjectParameter.Attack);
            Assert.Equal(50, slime.Experience);
            Assert.Equal(1, slime.UserInterface.ID);
            Assert.Equal("スライム", slime.Name);
            List<ObjectObjectSetMasterData> children;
            // Child entries resolve to ObjectMaster rows, so the single child of set 2 carries the
            // name of object row 1.
            Assert.True(ObjectObjectSetMaster.Instance.TryGetObjectObjectSet(2, out children));
            Assert.Equal("スライム", children.Single().ChildObject.Name);
            List<ObjectDropItemSetMasterData> drops;
            Assert.True(ObjectDropItemSetMaster.Instance.TryGetObjectDropItemSet(1, out drops));
            // The drops come back in the order in which the table holds them.
            Assert.Equal(new[] { "Potion", "Ether" }, drops.Select(d => d.Item.Name));

            SkillMasterData skill;
            Assert.True(SkillMasterClient.Instance.TryGetMasterData(1001, out skill));
            Assert.Equal("火球", skill.DisplayName);
            // Each bullet set entry links to its bullet, and that bullet's blow pattern and the
            // entry's offset are rows of other tables in turn.
            Assert.Equal(new[] { "Fire", "Spark" }, skill.BulletSetList.Select(b => b.Bullet.Name));
            Assert.Equal(1, skill.BulletSetList[0].Bullet.BlowPattern.ID);
            Assert.Equal("Hand", skill.BulletSetList[0].BulletOffset.Name);
            Assert.Equal("Swing", skill.Motion.Name);
            Assert.Equal(5, skill.Motion.MoveSetList.Single().MoveSpeed);
            Assert.Equal("Flash", skill.MotionEffectSetList.Single().Effect.Name);
            Assert.Equal(2, skill.SuperArmorSetList.Count);
            Assert.Equal("cue_shout", skill.CharaVoice.QueueName);

            AchievementMasterData achievement;
            Assert.True(AchievementMaster.Instance.TryGetMasterData(1, out achievement));
            Assert.Equal("Daily", achievement.CategoryMaster.Name);
            Assert.Equal(new DateTime(2026, 3, 1), achievement.Start);
            Assert.Equal(new[] { 501, 502 }, achievement.ItemSetList.Select(i => i.ItemId));

            AnimationRunListMasterData run;
            Assert.True(AnimationRunListMaster.Instance.TryGetMasterData(1, out run));
            // A run list may repeat packs, and each entry resolves to its own pack row in the
            // listed order.
            Assert.Equal(new[] { 2, 3, 2, 3 }, run.Packs.Select(p => p.ID));
            Assert.Equal("Run", run.Packs[0].AnimationName);

            Fenlaria.Common.Master.CharaMasterData knight;
            Assert.True(CharaMaster.Instance.TryGetMasterData(101, out knight));
            Assert.Equal("騎士", knight.Name);
            Assert.Equal("騎士です", knight.Description);
            // Both chara tables give the same name for character 101.
            Assert.Equal("騎士", XwCharaMaster.Instance.GetCharaMasterDataList().First(c => c.ID == 101).Name);
        }

        [Fact]
        public void TablesAnswerTheirOwnLookups()
        {
            Masters.LoadAll();
            CharaRankMasterData rank;
            Assert.True(CharaRankMaster.Instance.TryGetMasterData(101, 2, out rank));
            Assert.Equal(1200, rank.BaseHitPoint);
            Assert.False(CharaRankMaster.Instance.TryGetMasterData(101, 3, out rank));
            // A miss here gives a null row, unlike the transport lookup below, which hands back a
            // shared default row.
            Assert.Null(rank);
            // IsValid checks a character and rank pair, and character 102 has no rank 2.
            Assert.False(CharaRankMaster.Instance.IsValid(102, 2));

            BattleLevelMasterData level;
            // Battle levels are looked up by level number, not by row ID.
            Assert.True(BattleLevelMaster.Instance.TryGetMasterDataByBattleLevel(3, out level));
            Assert.Equal(150f, level.ParameterOffset);
            Assert.False(BattleLevelMaster.Instance.TryGetMasterDataByBattleLevel(4, out level));
            CharaSlotPowerupRateMasterData rate;
            Assert.True(CharaSlotPowerupRateMaster.Instance.TryGetMasterDataByRank(2, out rate));
            Assert.Equal(10f, rate.PowerupRate);
            Assert.False(CharaSlotPowerupRateMaster.Instance.TryGetMasterDataByRank(3, out rate));

            // layouts by battle field and by layout; the disabled layout 13 is left out
            Dictionary<int, BattleFieldLayoutMasterData> layouts;
            Assert.True(BattleFieldLayoutMaster.Instance.TryGetMastarDataByBattleFieldId(1, out layouts));
            Assert.Equal(new[] { 11, 12 }, layouts.Keys.OrderBy(k => k));
            Assert.Equal(4, layouts[11].TacticalNumber);
            Assert.Equal(12, layouts[11].ChainLayoutID);
            Assert.Equal(-1, layouts[12].TacticalNumber);
            Assert.Equal(new[] { 1.5f, 0f, -2f }, layouts[12].TransportPosition);
            BattleFieldLayoutTransportPositionMasterData transport;
            Assert.True(BattleFieldLayoutTransportPositionMaster.Instance.TryGetMasterDataByBattleFieldLayoutId(12, out transport));
            Assert.Equal(BattleFieldLayoutTransportPositionMasterData.TransportType.Jump, transport.Transport);
            Assert.False(BattleFieldLayoutTransportPositionMaster.Instance.TryGetMasterDataByBattleFieldLayoutId(11, out transport));
            // On a miss the out value is the shared default instance, so callers always receive a
            // non-null row and must check the return value to tell a miss apart.
            Assert.Same(BattleFieldLayoutTransportPositionMasterData.DefaultBattleFieldLayoutTransportPositionMasterData, transport);
            BattleFieldLayoutChainSetMasterData chain;
            // Layout 12 has no chain set row, even though layout 11 chains to it.
            Assert.False(BattleFieldLayoutChainSetMaster.Instance.TryGetMasterDataByBattleFieldLayoutID(12, out chain));

            // groups and lists, in the order the tables keep them
            List<LoginBonusRewardSetMasterData> rewardSets;
            Assert.True(LoginBonusRewardSetMaster.Instance.TryGetMasterDataList(1, out rewardSets));
            Assert.Equal(new[] { 2, 1 }, rewardSets.Select(r => r.ID));
            LoginBonusMasterData bonus;
            // The row after 1 is 2, and the row after 2 wraps back to 1.
            Assert.True(LoginBonusMaster.Instance.TryGetNextMasterData(1, 1, out bonus));
            Assert.Equal(2, bonus.ID);
            Assert.True(LoginBonusMaster.Instance.TryGetNextMasterData(1, 2, out bonus));
            Assert.Equal(1, bonus.ID);
            // The bonus row's reward sets match the group-1 list above, order included.
            Assert.Equal(new[] { 2, 1 }, bonus.RewardSetList.Select(r => r.ID));
            List<AchievementItemSetMasterData> itemSets;
            Assert.True(AchievementItemSetMaster.Instance.TryGetMasterDataList(2, out itemSets));
            Assert.Equal(5, itemSets.Single().Stack);
            Assert.False(AchievementItemSetMaster.Instance.TryGetMasterDataList(Absent, out itemSets));

            // a random pick walks the group from the least likely row up; 0 to 9999 always hits
            List<RewardItemMasterData> group;
            Assert.True(RewardItemMaster.Instance.TryGetMasterDataListByGroupId(10, out group));
            Assert.Equal(new[] { 2, 1 }, group.Select(r => r.ID));
            RewardItemMasterData reward;
            // Group 10 lists row 2 first. A roll of 2999 still lands in row 2 and 3000 moves on to
            // row 1, so row 2 covers rolls 0 to 2999 and row 1 the rolls from 3000 on.
            Assert.True(RewardItemMaster.Instance.TryGetRandomMasterData(10, 2999, out reward));
            Assert.Equal(502, reward.ItemId);
            Assert.True(RewardItemMaster.Instance.TryGetRandomMasterData(10, 3000, out reward));
            Assert.Equal(501, reward.ItemId);
            // 10000 lies past the range the group covers, so no row is picked.
            Assert.False(RewardItemMaster.Instance.TryGetRandomMasterData(10, 10000, out reward));
            // A reward set draws from its own rows, and a roll of 0 picks reward 3.
            Assert.True(rewardSets[0].TryGetRandomMasterData(0, out reward));
            Assert.Equal(3, reward.ID);
            Assert.Equal(2, rewardSets[1].NumOfRewardItem);

            // battle rewards fall back to battle field 0, to any result and to any rank
            RewardBattleResultMasterData battleReward;
            Assert.True(RewardBattleResultMaster.Instance.TryGetMasterData(1, BattleResult.Win, BattleRank.S, out battleReward));
            Assert.Equal(new[] { 10, 11 }, battleReward.RewardItemGroupIdList);
            // Field 1 answers a win with rank S but finds nothing for a draw.
            Assert.False(RewardBattleResultMaster.Instance.TryGetMasterData(1, BattleResult.Draw, BattleRank.S, out battleReward));
            // Field 7 is answered by row 2 through the fallbacks named above.
            Assert.True(RewardBattleResultMaster.Instance.TryGetMasterData(7, BattleResult.Draw, BattleRank.B, out battleReward));
            Assert.Equal(2, battleReward.ID);

            Assert.Equal("50", CommonSettingMaster.Instance.GetSettingValue("MaxFriends"));
            // An unknown setting name gives an empty string, not null.
            Assert.Equal(string.Empty, CommonSettingMaster.Instance.GetSettingValue("NoSuchSetting"));
        }

        [Fact]
        public void VersionsAndTextsAnswerFromTheirTables()
        {
            Masters.LoadAll();
            // Update reloads the version table from the given path, after which the list holds
            // both ids, the older one first.
            VersionMaster.Update(Path.Combine(Masters.Folder, VersionMaster.Instance.Filename));
            Assert.Equal(new[] { "FenlariaClient.67", "FenlariaClient.68" }, VersionMaster.Instance.VersionList());
            // The running build's id is in the table, so it counts as valid, while an id that is
            // absent from the table does not.
            Assert.True(VersionMaster.Instance.IsValidVersion(Version.ApplicationId));
            Assert.False(VersionMaster.Instance.IsValidVersion("FenlariaClient.66"));

            string text;
            // The argument fills the text's placeholder. Utility.Language holds the default here,
            // which the language test restores, so the Japanese row is used.
            Assert.True(TextMaster.Instance.GetText(1, new[] { "Alice" }, out text));
            Assert.Equal("こんにちはAlice", text);
            // The Language overload picks the English row whatever Utility.Language holds.
            Assert.True(TextMaster.Instance.GetText(1, Language.English, new[] { "Bob" }, out text));
            Assert.Equal("Hello Bob", text);
            Assert.True(TextMaster.Instance.GetText(2, out text));
            Assert.Equal("一行目" + Environment.NewLine + "二行目", text);
            Assert.False(TextMaster.Instance.GetText(Absent, out text));
            Assert.False(TextMaster.Instance.GetText(Absent, new[] { "x" }, out text));
            // All three overloads return false for a missing ID.
            Assert.False(TextMaster.Instance.GetText(Absent, Language.English, new[] { "x" }, out text));
            // a text whose braces do not form a placeholder gives false and keeps the error
            Assert.False(TextMaster.Instance.GetText(3, new[] { "x" }, out text));
            // The format error is kept in ErrorString instead of being thrown, so a caller learns
            // its cause by reading ErrorString after a false return.
            Assert.Contains("FormatException", TextMaster.Instance.ErrorString);
        }

        [Fact]
        public void DisplayTextsFollowTheLanguageAndFallBackToJapanese()
        {
            Masters.LoadAll();
            ObjectMasterData slime;
            // The rows are fetched before the language changes, so the texts below are resolved
            // each time a property is read, not when the row is loaded.
            ObjectMaster.Instance.TryGetMasterData(1, out slime);
            Fenlaria.Common.Master.CharaMasterData knight;
            CharaMaster.Instance.TryGetMasterData(101, out knight);
            StateEffectMasterData poison;
            StateEffectMaster.Instance.TryGetMasterData(1, out poison);
            ShopItemMasterData pack;
            ShopItemMaster.Instance.TryGetMasterData(1, out pack);
            SkillDisplayNameMasterData skillName;
            SkillDisplayNameMaster.Instance.TryGetMasterData(1, out skillName);
            try
            {
                // Utility.Language is static and shared by every table, which is why the finally
                // block restores the default for later tests.
                Utility.Language = Language.English;
                Assert.Equal("Slime", slime.Name);
                Assert.Equal("Knight", knight.Name);
                Assert.Equal("A knight", knight.Description);
                Assert.Equal("Poison", poison.DefaultDisplayMessage);
                Assert.Equal("Value" + Environment.NewLine + "pack", pack.Description);
                Assert.Equal("Fireball", skillName.Name);
                Utility.Language = Language.ChineseSimplified;
                Assert.Equal("骑士S", knight.Description);
                string message;
                poison.TryGetDisplayMessage(1, out message);
                Assert.Equal("毒1S", message);

                // a language that no row carries gives the Japanese text
                Utility.Language = (Language)9;
                // Casting 9 to Language is legal in C# even though no member has that value, and
                // the lookups fall back to the Japanese text.
                Assert.Equal("スライム", slime.Name);
                Assert.Equal("騎士", knight.Name);
                Assert.Equal("毒", poison.DefaultDisplayMessage);
                Assert.Equal("火球", skillName.Name);
            }
            finally
            {
                Utility.Language = Utility.DefaultLanguage;
            }
        }

        [Fact]
        public void ReadersReportRepeatedKeysShortRowsAndBadNumbers()
        {
            // IsDecrypt is static; false makes the reader take plain text files like the ones
            // written here.
            Utility.IsDecrypt = false;
            string folder = Path.Combine(Path.GetTempPath(), "fenlaria-masters-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each call writes its content to a file with a new GUID name, so every case reads
            // only its own rows.
            Func<string, string> file = content =>
            {
                string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".csv");
                File.WriteAllText(path, content);
                return path;
            };
            try
            {
                // blank lines are skipped
                Assert.True(AliasWordMaster.Instance.ReadMasterData(file("1\thero\n\n2\tsage\n")));
                // Two rows remain once the blank line is skipped, and the fixture rows are gone
                // because the read cleared the table first.
                Assert.Equal(2, AliasWordMaster.Instance.Count);

                var repeatedId = Assert.Throws<ArgumentException>(() => AliasWordMaster.Instance.ReadMasterData(file("7\ta\n7\tb\n")));
                Assert.Contains("7", repeatedId.Message);
                // IDs 1 and 2 differ while the second column repeats 2, so this error comes from
                // an index other than the ID.
                var repeatedLevel = Assert.Throws<ArgumentException>(() => BattleLevelMaster.Instance.ReadMasterData(file("1\t2\t0\t100\n2\t2\t5\t110\n")));
                Assert.Contains("BattleLevelMasterData", repeatedLevel.Message);
                Assert.Contains("overlaps.2", repeatedLevel.Message);
                // The IDs differ here too; the pair of character 101 and rank 1 repeats, and the
                // message names that pair.
                var repeatedRank = Assert.Throws<ArgumentException>(() => CharaRankMaster.Instance.ReadMasterData(file("1\t101\t1\t1\t1\t1\t1\t1\n2\t101\t1\t2\t2\t2\t2\t2\n")));
                Assert.Contains("CharaRankMasterData CharacterId=101,Rank=1", repeatedRank.Message);

                // Three cells are too few for a rank row, and the message carries the first cell,
                // 8, so the row can be found.
                var shortRow = Assert.Throws<IndexOutOfRangeException>(() => CharaRankMaster.Instance.ReadMasterData(file("8\t101\t1\n")));
                Assert.Contains("Num Of Column Error 8", shortRow.Message);
                var shortLinkedRow = Assert.Throws<IndexOutOfRangeException>(() => ObjectParameterMaster.Instance.ReadMasterData(file("9\tSlime\t100\n")));
                Assert.Contains("ObjectParameterMasterData:Num Of Column Error 9", shortLinkedRow.Message);

                // The word "one" sits in a numeric column, and the message carries the row's first
                // cell, 5.
                var badNumber = Assert.Throws<FormatException>(() => CharaRankMaster.Instance.ReadMasterData(file("5\t101\tone\t1\t1\t1\t1\t1\n")));
                Assert.Contains("CharaRankMasterData : 5", badNumber.Message);
                // A non-numeric ID fails with the same exception type in the simpler table.
                Assert.Throws<FormatException>(() => AliasWordMaster.Instance.ReadMasterData(file("x\thero\n")));
            }
            finally
            {
                // The tables touched here keep whatever the last failed read left in them; the
                // other tests reload with Masters.LoadAll.
                Directory.Delete(folder, true);
            }
        }
    }
}
