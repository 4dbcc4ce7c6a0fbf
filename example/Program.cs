/*
 * Runs the mod's module through its two startup hooks, then builds one troop whose equipment comes
 * from the command-line arguments and prints which item the registered battle reward model loots
 * from it.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

// Plays the game's part.
MBSubModuleBase module = new OnlyNormalQualityLoot.Main();
module.OnBeforeInitialModuleScreenSetAsRoot();
BasicGameStarter starter = new BasicGameStarter();
module.OnGameStart(new Game(new Campaign()), starter);

Equipment equipment = new Equipment();
for (int i = 0; i < args.Length; i++)
{
    // Each argument is an item value, and a leading '-' sets the not-merchandise flag, so "-100"
    // gives value 100 with the flag set; more than twelve arguments overrun the equipment slots.
    equipment[i] = new EquipmentElement(new ItemObject(int.Parse(args[i].TrimStart('-')), args[i].StartsWith('-')), new ItemModifier());
}
// Single throws unless OnGameStart added exactly one DefaultBattleRewardModel or subclass.
EquipmentElement loot = starter.OfType<DefaultBattleRewardModel>().Single().GetLootedItemFromTroop(new CharacterObject([equipment]), 0);
Console.WriteLine(loot.Item is null ? "Looted nothing" : $"Looted {loot.Item.Value} {(loot.ItemModifier is null ? "at normal quality" : "with a modifier")}");
