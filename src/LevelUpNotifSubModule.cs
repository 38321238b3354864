/*
 * On campaign start, this module adds the level-up behavior. On every application tick during a
 * campaign, it runs the party upgrade check.
 */
namespace LevelUpNotif
{
    using TaleWorlds.Core;
    using TaleWorlds.MountAndBlade;
    using TaleWorlds.CampaignSystem;

    public class LevelUpNotifSubModule : MBSubModuleBase
    {
        protected override void OnGameStart(Game game, IGameStarter gameStarter)
        {

            if (game.GameType is Campaign)
            {
                var campaignStarter = (CampaignGameStarter)gameStarter;
                campaignStarter.AddBehavior(new CustomNotificationsCampaignBehavior());
            }
        }

        protected override void OnApplicationTick(float dt)
        {
            if (Campaign.Current != null)
            {
                // Because a new tracker is built each tick, its IsTroopUpgradable field starts
                // false every time.
                LevelUpNotifTracker tracker = new LevelUpNotifTracker();
                tracker.SetPartyNotificationActive();
            }
        }
    }
}
