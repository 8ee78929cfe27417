using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid {
    /// <summary>
    ///   A single pointy topped hexagonal space within a hexagonal grid.
    /// </summary>
    public class HecagonSpacePointyTop : HexagonSpaceBase<HexHorizontalDirections, HecagonSpacePointyTop> { }
}
