using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid {
    /// <summary>
    /// 	  Maintains the position that a <see cref="ICanPlaceIntoBoardSpace" />
    ///   item is in.
    ///   
    ///   <para>This is a basic building block that is rarely used outside of BoardGameToolkit.</para>
    /// </summary>
    public abstract class HexagonSpaceBase<TDirection, TSpace> : GridSpace<TDirection, CubeCoordinates> where TDirection : DirectionSet<TDirection> where TSpace : BaseGridSpace {
        /// <summary>
        /// Set through SetGrid, and read only by Bounds.
        /// </summary>
        private HexagonGridBase<TSpace> MyGrid;

        /// <summary>
        /// TSpace is the concrete space type, so a HexagonGridBase&lt;HexagonSpaceFlatTop&gt; can be passed.
        /// </summary>
        public void SetGrid(HexagonGridBase<TSpace> grid) {
            MyGrid = grid;
        }

        /// <summary>
        /// Get the dimensions of this Space within its Grid.
        /// </summary>
        public override Vector2 Bounds => MyGrid.SpaceSize;
    }
}
