/*
 * Abstract MonoBehaviour base shared by the toolkit's scene components, such as pieces and play
 * areas.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class GameComponent : MonoBehaviour
    {

    }
}
