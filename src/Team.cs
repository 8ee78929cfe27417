/*
 * A settings asset created from Unity's Asset menu, holding a team's name, parent team, child
 * teams and players. ObserverTeam and RefereeTeam derive from it without adding members.
 */
using System.Collections.Generic;
using UnityEngine;
namespace EvlaTix.BoardGameToolkit
{
    [CreateAssetMenu(fileName = "Team", menuName = "UnityProject/BoardGameToolkit")]
    class Team : GameSetting
    {
        string Name;
        Team parentTeam;
        List<Team> childTeams;
        List<Player> players;
        
    }

    class ObserverTeam : Team
    {

    }

    class RefereeTeam : Team
    {
        
    }
}
