/*
 * Turns on the player's character notification when a hero levels up, but only when that hero is
 * the player's own hero or belongs to the player's clan. The flag is written on the current
 * PlayerUpdateTracker through reflection.
 */
using System;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;

namespace LevelUpNotif
{
    public class CustomNotificationsCampaignBehavior : DefaultNotificationsCampaignBehavior
    {
        public override void RegisterEvents()
        {
            CampaignEvents.HeroLevelledUp.AddNonSerializedListener(this, this.SetCharacterNotificationActive);
        }
        private void SetCharacterNotificationActive(Hero hero, bool shouldNotify = true)
        {
            if (!shouldNotify)
            {
                return;
            }
            if (hero == Hero.MainHero || hero.Clan == Clan.PlayerClan)
            {
                Type type = typeof(PlayerUpdateTracker);
                // The property is looked up by name at runtime, so if no public property has that
                // name, GetProperty returns null and the SetValue below throws.
                PropertyInfo propertyInfo = type.GetProperty("IsCharacterNotificationActive");
                propertyInfo.SetValue(PlayerUpdateTracker.Current, true);
            }
        }
    }
}
