/*
 * Declares classes with no members for rounds, round steps (player turns and phases) and actions.
 */
using MeEngine;

namespace EvlaTix.BoardGameToolkit
{
    public class Round
    {
    }
    
    public class RoundStep
    {
    }
    
    public class PlayerTurn : RoundStep
    {

    }
    
    public class Phase : RoundStep
    {

    }
    
    public class Action
    {
        
    }
}
