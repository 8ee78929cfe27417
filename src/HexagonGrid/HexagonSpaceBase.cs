using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid {
    /// <summary>
    /// 	  Maintains the position that a <see cref="ICanPlaceIntoBoardSpace" />
    ///   item is in.
    ///   
    ///   <para>This is a basic building block that is rarely used outside of BoardGameToolkit.</para>
    /// </summary>
    public abstract class HexagonSpaceBase<TDirection> : GridSpace<TDirection, CubeCoordinates> where TDirection : DirectionSet<TDirection> {
        /// <summary>
        /// Set through SetGrid, and read only by Bounds.
        /// </summary>
        private HexagonGridBase<GridSpace<TDirection, CubeCoordinates>> MyGrid;

        /// <summary>
        /// The grid must be typed exactly as HexagonGridBase&lt;GridSpace&lt;TDirection,
        /// CubeCoordinates&gt;&gt;. A grid of a concrete space type such as
        /// HexagonGridBase&lt;HexagonSpaceFlatTop&gt; is a different type and cannot be passed.
        /// </summary>
        public void SetGrid(HexagonGridBase<GridSpace<TDirection, CubeCoordinates>> grid) {
            MyGrid = grid;
        }

        /// <summary>
        /// Get the dimensions of this Space within its Grid.
        /// </summary>
        public override Vector2 Bounds => MyGrid.SpaceSize;
    }
}
