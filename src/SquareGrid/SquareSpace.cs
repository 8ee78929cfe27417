using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.SquareGrid {
    /// <summary>
    ///   A single space within a <see cref="SquareGrid" />.
    /// </summary>
    public class SquareSpace : GridSpace<OrthogonalDirections, AxialCoordinates> {
        /// <summary>
        /// Set by the grid when the space is created, and used only by Bounds.
        /// </summary>
        private SquareGrid MyGrid;

        public void SetGrid(SquareGrid grid) {
            MyGrid = grid;
        }


        /// <summary>
        /// Get the dimensions of this Space within its Grid.
        /// </summary>
        public override Vector2 Bounds => MyGrid.SpaceSize;
    }
}
