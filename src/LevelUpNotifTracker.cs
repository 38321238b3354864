/*
 * Sets the party notification on the current PlayerUpdateTracker through reflection when any troop
 * in the main party has enough experience for an upgrade. The roster is scanned only while the
 * party screen is not on top. The notification is only ever switched on here, never off.
 */
using SandBox.GauntletUI;
using System;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Engine.Screens;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;

namespace LevelUpNotif
{
    public class LevelUpNotifTracker : PlayerUpdateTracker
    {
        private bool IsTroopUpgradable = false;

        public void SetPartyNotificationActive()
        {
            if (!(ScreenManager.TopScreen is GauntletPartyScreen))
            {
                foreach (TroopRosterElement rosterElem in MobileParty.MainParty.MemberRoster)
                {
                    // The quotient floors to the number of upgrades the troop's xp can
                    // pay for; 150 xp against a cost of 100 gives 1, 99 gives 0.
                    double upgradeCount = Math.Floor((float)rosterElem.Xp / rosterElem.Character.UpgradeXpCost);
                    if ((int)upgradeCount > 0)
                    {
                        IsTroopUpgradable = true;
                        break;
                    }
                    // Only non-upgradable troops reach this line, and a find breaks out first. So
                    // the flag ends true if any troop qualifies and false otherwise, and an empty
                    // roster keeps the initial false.
                    IsTroopUpgradable = false;

                }

                if (IsTroopUpgradable)
                {
                    Type type = typeof(PlayerUpdateTracker);
                    PropertyInfo propertyInfo = type.GetProperty("IsPartyNotificationActive");
                    propertyInfo.SetValue(PlayerUpdateTracker.Current, true);
                }
            }
        }

    }
    
}
