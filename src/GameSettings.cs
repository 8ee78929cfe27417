/*
 * A concrete settings asset that adds no members, which can be created from Unity's Asset menu.
 */
namespace EvlaTix.BoardGameToolkit
{
    [UnityEngine.CreateAssetMenu(fileName = "GameSettings", menuName = "UnityProject/BoardGameToolkit")]
    public class GameSettings : GameSetting
    {
    }
}
