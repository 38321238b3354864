/*
 * Tests drive LevelUpNotifSubModule through the stubbed game: StartGame runs OnGameStart with a
 * chosen game type, then each test fires the level-up event or ticks and reads the two marks on
 * PlayerUpdateTracker.Current. All this state is static, and constructing a Campaign replaces the
 * hero, party, tracker and event, so listeners from earlier tests are dropped.
 */
using SandBox.GauntletUI;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine.Screens;
using Xunit;

namespace LevelUpNotif.Tests
{
    public class LevelUpNotifTests
    {
        private static LevelUpNotifSubModule StartGame(GameType gameType)
        {
            var subModule = new LevelUpNotifSubModule();
            subModule.OnGameStart(new Game { GameType = gameType }, new CampaignGameStarter());
            return subModule;
        }

        [Fact]
        public void CharacterMarkIsSetByPlayerClanLevelUps()
        {
            StartGame(new Campaign());
            // Neither a false flag for the player's hero nor a level-up in another clan may set
            // the mark.
            CampaignEvents.HeroLevelledUp.Invoke(Hero.MainHero, false);
            CampaignEvents.HeroLevelledUp.Invoke(new Hero { Clan = new Clan() }, true);
            Assert.False(PlayerUpdateTracker.Current.IsCharacterNotificationActive);
            CampaignEvents.HeroLevelledUp.Invoke(new Hero { Clan = Clan.PlayerClan }, true);
            Assert.True(PlayerUpdateTracker.Current.IsCharacterNotificationActive);
        }

        [Fact]
        public void OtherGameGetsNoBehaviour()
        {
            new Campaign();
            // The Campaign built beforehand supplies the event and tracker, but a plain GameType
            // start must register no listener.
            StartGame(new GameType());
            CampaignEvents.HeroLevelledUp.Invoke(Hero.MainHero, true);
            Assert.False(PlayerUpdateTracker.Current.IsCharacterNotificationActive);
        }

        [Fact]
        public void PartyMarkIsSetByUpgradableTroop()
        {
            var subModule = StartGame(new Campaign());
            var roster = MobileParty.MainParty.MemberRoster;
            roster.Add(new TroopRosterElement { Xp = 99, Character = new CharacterObject { UpgradeXpCost = 100 } });
            subModule.OnApplicationTick(0f);
            Assert.False(PlayerUpdateTracker.Current.IsPartyNotificationActive);
            // Xp equal to the cost, 100 of 100, counts as upgradable, unlike 99.
            roster.Add(new TroopRosterElement { Xp = 100, Character = roster[0].Character });
            // While the party screen is on top the tick must leave the mark off; TopScreen is
            // cleared afterwards because Campaign does not reset it.
            ScreenManager.TopScreen = new GauntletPartyScreen();
            subModule.OnApplicationTick(0f);
            ScreenManager.TopScreen = null;
            Assert.False(PlayerUpdateTracker.Current.IsPartyNotificationActive);
            subModule.OnApplicationTick(0f);
            Assert.True(PlayerUpdateTracker.Current.IsPartyNotificationActive);
        }
    }
}
