/*
 * xUnit tests that check how character stats and selling prices are worked out from the master
 * tables. Each test calls Masters.LoadAll first, because the stat types look up rank rows when
 * they are built. The first test stacks powerup, synchro, battle level and slot bonuses on one
 * AvatarParameter. The second checks the rate that PowerupSlot sums over slot characters, and the
 * third shows that the selling price depends on what CommonSettingMaster has loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenlaria.Common.Fusion;
using Fenlaria.Common.XwDb;
using Fenlaria.Common.XwMaster;
using Xunit;

namespace Fenlaria.Common.Tests
{
    public class StatsTests
    {
        // Character 101 at rank 2 has the base stats 1200 / 300 / 150 / 95 in xw_character_ranks.csv;
        // battle level 1 scales by 100 %, battle level 3 by 150 %.

        [Fact]
        public void AvatarParameterAppliesPowerupSynchroBattleLevelAndSlot()
        {
            // Load the masters before building anything, since a character and rank with no row
            // make the constructor throw.
            Masters.LoadAll();

            var plain = new AvatarParameter(101, 2, 1, 0, 0, 0, 0, 0, 0, 0, 0);
            Assert.Equal(1, plain.BattleLevel);
            Assert.Equal(new[] { 1200, 300, 150, 95 }, new[] { plain.HitPoint(), plain.Attack(), plain.Extra(), plain.Defense() });

            // powerup level 11 adds ceil(10 % of the base): 120, 30, 15, ceil(9.5) = 10
            var powered = new AvatarParameter(101, 2, 11, 0, 0, 0, 0, 0, 0, 0, 0);
            Assert.Equal(new[] { 1320, 330, 165, 105 }, new[] { powered.HitPoint(), powered.Attack(), powered.Extra(), powered.Defense() });

            // synchro 15 adds ceil(15 %): 180, 45, ceil(22.5) = 23, ceil(14.25) = 15
            var synchro = new AvatarParameter(101, 2, 1, 15, 15, 15, 15, 0, 0, 0, 0);
            Assert.Equal(new[] { 1380, 345, 173, 110 }, new[] { synchro.HitPoint(), synchro.Attack(), synchro.Extra(), synchro.Defense() });

            // both, then battle level 3: 1320 + 198 = 1518 -> 2277; 330 + 50 = 380 -> 570;
            // 165 + 25 = 190 -> 285; 105 + 16 = 121 -> ceil(181.5) = 182; the slot bonus is added unscaled
            var full = new AvatarParameter(101, 2, 11, 15, 15, 15, 15, 10, 20, 30, 40);
            full.SetBattleLevel(3);
            Assert.Equal(3, full.BattleLevel);
            Assert.Equal(new[] { 2277, 570, 285, 182 }, new[] { full.BaseHitPoint(), full.BaseAttack(), full.BaseExtra(), full.BaseDefense() });
            Assert.Equal(new[] { 2287, 590, 315, 222 }, new[] { full.HitPoint(), full.Attack(), full.Extra(), full.Defense() });
            // battle level 2 scales by 120 %, and a whole result stays whole: 380 -> 456, 190 -> 228
            full.SetBattleLevel(2);
            // A fractional result rounds up: 1518 * 1.2 = 1821.6 gives 1822, and 121 * 1.2 = 145.2
            // gives 146.
            Assert.Equal(new[] { 1822, 456, 228, 146 }, new[] { full.BaseHitPoint(), full.BaseAttack(), full.BaseExtra(), full.BaseDefense() });
            // so does a whole percent of the base: 7 % of 100 is 7
            Assert.Equal(7, new PowerupFusion(101, 2).CalculateBonus(8, 100));
            Assert.Equal(7, new SynchroFusion().CalculateSynchroBonus(100, 7));

            // A rank with no row throws a plain Exception whose message names both the id and the
            // rank.
            var missing = Assert.Throws<Exception>(() => new PowerupFusion(101, 3));
            Assert.Contains("Id=101 Rank=3", missing.Message);
        }

        [Fact]
        public void PowerupSlotAddsTheRateOfEachSlotCharactersRank()
        {
            Masters.LoadAll();
            var slot = new PowerupSlot(101, 2, 1, 0, 0, 0, 0);
            // rank 1 at 5 %: 900 / 280 / 101 / 70 -> 45, 14, ceil(5.05) = 6, ceil(3.5) = 4
            // rank 2 at 10 %: 1200 / 300 / 150 / 95 -> 120, 30, 15, ceil(9.5) = 10
            // rank 3 has no rate and adds nothing
            slot.SetSlot(new List<IPlayerCharacter> { new PowerupSlot(102, 1, 1, 0, 0, 0, 0), new PowerupSlot(101, 2, 1, 0, 0, 0, 0), new PowerupSlot(102, 3, 1, 0, 0, 0, 0) });
            // Each bonus is the sum over the three slots: 45 + 120 + 0 = 165 for hit points.
            Assert.Equal(new[] { 165, 44, 21, 14 }, new[] { slot.SlotBonusHitPoint, slot.SlotBonusAttack, slot.SlotBonusExtra, slot.SlotBonusDefense });
            // The totals are the base rank-2 stats plus the slot bonuses: 1200 + 165 = 1365.
            Assert.Equal(new[] { 1365, 344, 171, 109 }, new[] { slot.HitPoint, slot.Attack, slot.Extra, slot.Defense });

            // SetSlot replaces the earlier list instead of adding to it, so a single rank-3 slot
            // brings hit points back to the plain 1200.
            slot.SetSlot(new List<IPlayerCharacter> { new PowerupSlot(102, 3, 1, 0, 0, 0, 0) });
            Assert.Equal(1200, slot.HitPoint);
            Assert.Equal(0, PowerupSlot.CalculateSlotBonus(3, 1000));
        }

        [Fact]
        public void SellingPriceUsesTheCommonSettingOrAThousand()
        {
            Masters.LoadAll();
            // 1200 * 2^3 * ((5 + 2^2) / 100 + 1) = 10464
            Assert.Equal(10464, Utility.PlayerCharacter.GetSellingPrice(2, 5));
            Assert.Equal(1224, Utility.PlayerCharacter.GetSellingPrice(1, 1));

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // The file holds one tab-separated row for a different setting, so after it is read
            // the price falls back to a base of 1000.
            File.WriteAllText(path, "2\t1\tMaxFriends\t\t50\n");
            try
            {
                Assert.True(CommonSettingMaster.Instance.ReadMasterData(path));
                // 1000 * 2^3 * 1.09 = 8720
                Assert.Equal(8720, Utility.PlayerCharacter.GetSellingPrice(2, 5));
            }
            finally
            {
                // Runs in the finally block, so the temporary file is removed even when an
                // assertion fails.
                File.Delete(path);
            }
        }
    }
}
