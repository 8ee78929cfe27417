using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid {
    /// <summary>
    ///   A single flat topped hexagonal space within a <see cref="HexagonGridFlatTop" />.
    /// </summary>
    public class HexagonSpaceFlatTop : HexagonSpaceBase<HexVerticleDirections, HexagonSpaceFlatTop> { }
}
