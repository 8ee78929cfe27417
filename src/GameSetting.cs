/*
 * Abstract ScriptableObject base for the toolkit's settings assets, such as Player and Team.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class GameSetting : ScriptableObject
    {
    }
}
