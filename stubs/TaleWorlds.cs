// A plain stand-in for the game's assemblies, with only the members called.
using TaleWorlds.Core;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Example")]

namespace TaleWorlds.Library
{
    public record struct Color(uint Argb)
    {
        public static Color FromUint(uint argb) => new(argb);
    }

    public record InformationMessage(string Information, Color Color);

    public static class InformationManager
    {
        /// <summary>
        /// This stub writes the text to the console and ignores the colour, unlike the game, which
        /// shows it in its message log.
        /// </summary>
        public static void DisplayMessage(InformationMessage message) => Console.WriteLine(message.Information);
    }
}

namespace TaleWorlds.Core
{
    public class GameType;
    public record Game(GameType GameType);
    public abstract class GameModel;

    public interface IGameStarter
    {
        void AddModel(GameModel model);
    }

    public class BasicGameStarter : List<GameModel>, IGameStarter
    {
        public void AddModel(GameModel model) => Add(model);
    }

    public record ItemObject(int Value, bool NotMerchandise);
    public class ItemModifier;
    public record struct EquipmentElement(ItemObject Item, ItemModifier ItemModifier);

    public class Equipment
    {
        private readonly EquipmentElement[] slots = new EquipmentElement[12];

        public ref EquipmentElement this[int index] => ref slots[index];
    }

    public static class MBRandom
    {
        public static int RandomInt(int maxValue) => Random.Shared.Next(maxValue);

        public static T GetRandomElement<T>(this IReadOnlyList<T> list) => list[RandomInt(list.Count)];
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot() { }

        protected internal virtual void OnGameStart(Game game, IGameStarter gameStarterObject) { }
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Campaign : GameType;
    public record CharacterObject(IReadOnlyList<Equipment> AllEquipments);
}

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents.Map
{
    public class DefaultBattleRewardModel : GameModel
    {
        /// <summary>
        /// Always gives an empty element in this stub, unlike the game's model, which picks loot
        /// from the troop's equipment.
        /// </summary>
        public virtual EquipmentElement GetLootedItemFromTroop(CharacterObject character, float targetValue) => default;
    }
}
