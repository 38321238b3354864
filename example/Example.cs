/*
 * Loads the module named in src/SubModule.xml, starts it in a stub campaign, fills the main party
 * from the command-line arguments, then fires one player level-up and one tick and prints both
 * notification marks.
 */
#:project ../src/LevelUpNotif.csproj
// Example: plays the game's part for the module.
using System.Reflection;
using System.Xml.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

// The path is relative to the working directory, so the example must be run from the folder
// holding src.
XDocument subModule = XDocument.Load("src/SubModule.xml");
string Value(string name) => subModule.Descendants(name).First().Attribute("value")!.Value;
Assembly assembly = Assembly.Load(Path.GetFileNameWithoutExtension(Value("DLLName")));
var module = (MBSubModuleBase)Activator.CreateInstance(assembly.GetType(Value("SubModuleClassType"))!)!;
module.OnGameStart(new Game { GameType = new Campaign() }, new CampaignGameStarter());
// Each argument is xp/cost, e.g. 100/100; a missing slash or a non-number throws.
foreach (string[] xpAndCost in args.Select(troop => troop.Split('/')))
{
    MobileParty.MainParty.MemberRoster.Add(new TroopRosterElement { Xp = int.Parse(xpAndCost[0]), Character = new CharacterObject { UpgradeXpCost = int.Parse(xpAndCost[1]) } });
}
CampaignEvents.HeroLevelledUp.Invoke(Hero.MainHero, true);
module.OnApplicationTick(0f);
var tracker = PlayerUpdateTracker.Current;
Console.WriteLine($"IsCharacterNotificationActive: {tracker.IsCharacterNotificationActive}");
Console.WriteLine($"IsPartyNotificationActive: {tracker.IsPartyNotificationActive}");
