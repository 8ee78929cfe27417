/*
 * A settings asset for a player, created from Unity's Asset menu, holding a private name and the
 * Team it belongs to.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    [CreateAssetMenu(fileName = "Player", menuName = "UnityProject/BoardGameToolkit")]
    class Player : GameSetting
    {
        string Name;
        Team Team;

    }

    
}
