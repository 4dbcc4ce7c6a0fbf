/*
 * Shows a colored message before the main menu appears and, only in campaign games, registers a
 * battle reward model that chooses what is looted from a troop. The model picks one of the troop's
 * equipment sets at random, builds a value-weighted pool of its items, and draws one uniformly.
 */
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;

namespace OnlyNormalQualityLoot
{
    public class Main : MBSubModuleBase
    {
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            InformationManager.DisplayMessage(new InformationMessage("Only Normal Quality Loot", Color.FromUint(0xff42d472)));
        }

        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            if (game.GameType is Campaign)
            {
                gameStarterObject.AddModel(new NormalQualityLootModel());
            }
        }
    }

    class NormalQualityLootModel : DefaultBattleRewardModel
    {
        public override EquipmentElement GetLootedItemFromTroop(CharacterObject character, float targetValue)
        {
            Equipment equipment = character.AllEquipments.GetRandomElement();
            List<ItemObject> items = new List<ItemObject>();

            for (int i = 0; i < 12; i++)
            {
                // Empty slots, NotMerchandise items and items worth 10500 or more are skipped. The
                // rest are weighted by value: 1000 and up gets one entry, under 1000 two, under
                // 250 four. For example, a 200-value item and a 5000-value item make a pool of
                // five, so the cheaper item is drawn 4 times in 5.
                if (equipment[i].Item is not null && !equipment[i].Item.NotMerchandise && equipment[i].Item.Value < 10500)
                {
                    items.Add(equipment[i].Item);
                    if (equipment[i].Item.Value < 1000)
                    {
                        items.Add(equipment[i].Item);
                        if (equipment[i].Item.Value < 250)
                        {
                            items.Add(equipment[i].Item);
                            items.Add(equipment[i].Item);
                        }
                    }
                }
            }
            if (items.Count > 0)
            {
                // targetValue plays no part in the choice. The null modifier argument returns the
                // item without a quality modifier.
                return new EquipmentElement(items[MBRandom.RandomInt(items.Count)], null);
            }
            // An empty element is returned when no slot qualifies.
            return new EquipmentElement();
        }
    }
}
