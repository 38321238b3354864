// Stand-in for the game's TaleWorlds and SandBox assemblies: only what LevelUpNotif calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.Core;

[assembly: InternalsVisibleTo("Example")]
[assembly: InternalsVisibleTo("LevelUpNotif.Tests")]

namespace TaleWorlds.Core
{
    public interface IGameStarter
    {
    }

    public class GameType
    {
    }

    public class Game
    {
        public GameType GameType;
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnGameStart(Game game, IGameStarter gameStarter)
        {
        }

        protected internal virtual void OnApplicationTick(float dt)
        {
        }
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Campaign : GameType
    {
        public static Campaign Current;

        public Campaign()
        {
            Current = this;
            Hero.MainHero = new Hero { Clan = Clan.PlayerClan = new Clan() };
            MobileParty.MainParty = new MobileParty();
            PlayerUpdateTracker.Current = new PlayerUpdateTracker();
            CampaignEvents.HeroLevelledUp = new HeroLevelledUpEvent();
        }
    }

    public class CampaignGameStarter : IGameStarter
    {
        public void AddBehavior(DefaultNotificationsCampaignBehavior behavior)
        {
            // Calls RegisterEvents at once, whereas the game only stores the behaviour here and
            // registers its events later.
            behavior.RegisterEvents();
        }
    }

    public static class CampaignEvents
    {
        public static HeroLevelledUpEvent HeroLevelledUp;
    }

    public class HeroLevelledUpEvent
    {
        public Action<Hero, bool> Invoke = delegate { };

        /// <summary>
        /// The owner is ignored here; the game keeps it so that owner's listeners can be removed
        /// later.
        /// </summary>
        public void AddNonSerializedListener(object owner, Action<Hero, bool> action)
        {
            Invoke += action;
        }
    }

    public class Hero
    {
        public static Hero MainHero;

        public Clan Clan;
    }

    public class Clan
    {
        public static Clan PlayerClan;
    }

    public class PlayerUpdateTracker
    {
        public static PlayerUpdateTracker Current;

        public bool IsCharacterNotificationActive { get; private set; }

        public bool IsPartyNotificationActive { get; private set; }
    }

    public class MobileParty
    {
        public static MobileParty MainParty;

        public List<TroopRosterElement> MemberRoster = new List<TroopRosterElement>();
    }

    public struct TroopRosterElement
    {
        public int Xp;
        public CharacterObject Character;
    }

    public class CharacterObject
    {
        public int UpgradeXpCost;
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class DefaultNotificationsCampaignBehavior
    {
        /// <summary>
        /// Empty in this stub, whereas the game's behaviour subscribes its own notification
        /// handlers here.
        /// </summary>
        public virtual void RegisterEvents()
        {
        }
    }
}

namespace TaleWorlds.Engine.Screens
{
    public static class ScreenManager
    {
        public static object TopScreen;
    }
}

namespace SandBox.GauntletUI
{
    public class GauntletPartyScreen
    {
    }
}
