using UnityEngine;
using MeEngine;

namespace EvlaTix.BoardGameToolkit.SquareGrid {
    /// <summary>
    ///   A concrete implementaiton of the <see cref="MeEngine.Grid" /> facility.
    ///   
    ///   <para>This grid implementation creates an n by n grid of spaces int eh form
    ///   of a Cartesian coordinate system or in the form of a square.
    ///   </para>
    /// </summary>
    public class SquareGrid : Grid<AxialCoordinates, SquareSpace> {
        /// <summary>
        /// Starting side length in world units for both axes, matching DefaultSpaceCount spaces of
        /// size 1.
        /// </summary>
        private const int DefaultGridSize = 10;
        private const int DefaultSpaceCount = 10;

        // Different possible fields that deal with the size of the grid and its spaces.  You need to be able to set multiple different field to dial in a spefific size and
        // number of spaces.
        protected Vector2 _gridSize = new Vector2(DefaultGridSize, DefaultGridSize);    // Size of the entire grid.  Only one of the four fields - GridSize, SpaceSize, SpaceCount, SpaceRelativeSize - can be set at a time. All other fields
        protected Vector2 _spaceSize = new Vector2(1, 1);                               // will automatically update to agree.  All other fields will be inferred based upon the most recently set of these fields.
        protected Point _spaceCount = new Point(DefaultSpaceCount, DefaultSpaceCount);  // Number of space in the horizontal and vertical directions.


        /// <summary>
        ///   If set, the <see cref="NorthEast" />, <see cref="NorthWest" />, <see cref="Northern" /> moves will
        ///   wrap around if the <see cref="OccupiedSpace" /> is on the top edge of the grid.<para/>The same for the
        ///   <see cref="SouthEast" />, <see cref="SouthWest" />, <see cref="Southern" /> moves if the <see cref="OccupiedSpace" />
        ///   is on the bottom edge of the grid.
        /// </summary>
        public bool WrappedNorthSouth = false;

        /// <summary>
        ///   If set, the <see cref="NorthEast" />, <see cref="SouthEast" />, <see cref="Eastern" /> moves will
        ///   wrap around if the <see cref="OccupiedSpace" /> is on the right edge of the grid.<para/>The same for the
        ///   <see cref="NorthWest" />, <see cref="SouthWest" />, <see cref="Western" /> moves if the <see cref="OccupiedSpace" />
        ///   is on the left edge of the grid.
        /// </summary>
        public bool WrappedEastWest = false;


        /// <summary>
        ///   If set, this grid instance will calculate certain field and the space draw area around these bounds.  This Grid will 
        ///   also utalize this property for its <see cref="SmartEnumType{TType}.Bounds" /> field.
        /// </summary>
        public override Vector2 Bounds => GridSize;

        /// <summary>
        ///   The size of the entire grid in screen unit units.  Set this and all spaces will be remamped to fit the new size.
        ///   
        ///   <para>You should only be setting one of the following - <see cref="GridSize" />, <see cref="SpaceSize" />, <see cref="SpaceCount" />, <see cref="SpaceRelativeSize"/>.
        ///   All of the other will be updated to agree with the one that is set.  If you set, n, e.g. <see cref="SpaceSize" />, that becomes the new constant and all of the other 
        ///   fields on the grid become computed fields.
        ///   </para>
        /// </summary>
        public Vector2 GridSize {
            get {
                return _gridSize;
            }
            set {
                if (_gridSize != value) {
                    if (value.x <= 0 || value.y <= 0) {
                        MeDebug.Warning("Grid resize failed. Attempted to set GridSize to " + value + ". Both x and y must be larger than 0.");
                        return;
                    }

                    // Capture the space-to-grid ratio before _gridSize changes, so Relative mode can
                    // keep each space the same fraction of the grid. With grid 10 and space 1 the
                    // ratio is 0.1, so a new grid of 20 gives spaces of 2.
                    var relativeSize = new Vector2(_spaceSize.x / _gridSize.x, _spaceSize.y / _gridSize.y);
                    _gridSize = value;

                    switch (SpaceSizing) {
                        case GridSpaceSizing.Relative:                                          // In Relative mode the SpaceSize and SpaceCount fields
                            _spaceSize = Vector2.Scale(_gridSize, relativeSize);            // need to be recalculated.
                            break;

                        default:
                            // Outside Relative mode spaces keep their size and the count is truncated to
                            // whole spaces. A grid of 10.5 with spaces of 1 gives 10 columns, so
                            // the grid can be wider than the spaces fill.
                            int columns = (int)(_gridSize.x / _spaceSize.x);                                        
                            int rows = (int)(_gridSize.y / _spaceSize.y);

                            _spaceCount = new Point(columns, rows);
                            break;
                    }
                }
            }
        }


        /// <summary>
        ///   The size of a single space in screen space units.  Set this and all spaces will remamped to fit this new size.
        ///   
        ///   <para>You should only be setting one of the following - <see cref="GridSize" />, <see cref="SpaceSize" />, <see cref="SpaceCount" />, <see cref="SpaceRelativeSize"/>.
        ///   All of the other will be updated to agree with the one that is set.  If you set, n, e.g. <see cref="SpaceSize" />, that becomes the new constant and all of the other 
        ///   fields on the grid become computed fields.
        ///   </para>
        /// </summary>
        public Vector2 SpaceSize {
            get {
                return _spaceSize;
            }
            set {
                if (_spaceSize != value) {
                    if (value.x <= 0 || value.y <= 0) {
                        MeDebug.Warning("Space resize failed. Attempted to set SpaceSize to " + value + ". Both x and y must be larger than 0.");
                        return;
                    }

                    _spaceSize = value;
                    // The count stays fixed and the grid grows or shrinks to hold it. Three spaces
                    // of 2 give a grid of 6.
                    _gridSize = Vector2.Scale(_spaceSize, _spaceCount);        
                }
            }
        }


        /// <summary>
        ///   The size of a single space relative to the size of the entire grid.
        ///   
        ///   <para>You should only be setting one of the following - <see cref="GridSize" />, <see cref="SpaceSize" />, <see cref="SpaceCount" />, <see cref="SpaceRelativeSize"/>.
        ///   All of the other will be updated to agree with the one that is set.  If you set, n, e.g. <see cref="SpaceSize" />, that becomes the new constant and all of the other 
        ///   fields on the grid become computed fields.
        ///   </para>
        /// </summary>
        public Vector2 SpaceRelativeSize {
            get {
                return new Vector2(_spaceSize.x / _gridSize.x, _spaceSize.y / _gridSize.y);
            }
            set {
                // Clamp01 limits each axis to 0..1, so a space is never larger than the grid. A
                // zero axis is rejected below, because it would divide by zero in the column and
                // row calculation.
                Vector2 valueClamped = value.Clamp01();

                Vector2 spaceSize = new Vector2(_gridSize.x * valueClamped.x, _gridSize.y * valueClamped.y);
                // The zero check sits inside this comparison, so a zero request when the space
                // size is already zero does not warn.
                if (_spaceSize != spaceSize) {
                    if ( valueClamped.x <= 0 || valueClamped.y <= 0) {
                        MeDebug.Warning("Space resize failed. Attempted to set SpaceRelativeSize to " + valueClamped + ". Both x and y must be larger than 0.");
                        return;
                    }

                    _spaceSize = spaceSize;
                    // The count is truncated. A relative size of 0.3 on a grid of 10 gives spaces
                    // of 3 and 3 columns, leaving 1 unit of the grid unfilled.
                    int columns = (int)(_gridSize.x / _spaceSize.x);
                    int rows = (int)(_gridSize.y / _spaceSize.y);

                    _spaceCount = new Point(columns, rows);
                }
            }
        }


        /// <summary>
        ///   Creates all the spaces for the whole grid.
        /// </summary>
        public void CreateSpaces() {
            // This reads the current SpaceCount, so set the size fields before calling. Calling
            // twice adds the same coordinates to SpaceMap a second time.
            for (int x = 0; x < SpaceCount.x; x++) {
                for (int y = 0; y < SpaceCount.y; y++) {
                    CreateSpaceAtCoords(new AxialCoordinates(x, y));
                }
            }
        }


        /// <summary>
        ///   Number of horizontal and vertical spaces to have in this grid.
        ///   
        ///   <para>You should only be setting one of the following - <see cref="GridSize" />, <see cref="SpaceSize" />, <see cref="SpaceCount" />, <see cref="SpaceRelativeSize"/>.
        ///   All of the other will be updated to agree with the one that is set.  If you set, n, e.g. <see cref="SpaceSize" />, that becomes the new constant and all of the other 
        ///   fields on the grid become computed fields.
        ///   </para>
        /// </summary>
        public Point SpaceCount {
            get {
                return _spaceCount;
            }
            set {
                if (_spaceCount != value) {
                    // A count below 1 is rejected, so the Relative branch below never divides by zero.
                    if (value.x < 1 || value.y < 1) {
                        MeDebug.Warning("Row/Column removal failed. Attempted to set SpaceCount to " + value + ". Both X and Y must be more than 0.");
                        return;
                    }
                    _spaceCount = value;

                    switch (SpaceSizing) {
                        case GridSpaceSizing.Relative:
                            // In Relative mode the grid size stays fixed and the spaces shrink to fit.
                            // A grid of 10 split into 4 gives spaces of 2.5.
                            _spaceSize = new Vector2(_gridSize.x / _spaceCount.x, _gridSize.y / _spaceCount.y);
                            break;

                        default:
                            // In other modes the space size stays fixed and the grid changes to
                            // fit.
                            _gridSize = Vector2.Scale(_spaceSize, _spaceCount);
                            break;
                    }
                }
            }
        }


        /// <summary>
        ///   Create a new instance of a space at the given column and row.
        /// </summary>
        public SquareSpace CreateSpaceAtCoords(AxialCoordinates coords) {
            var spaceObject = Instantiate(SpacePrefab);

            var newSpace = spaceObject.GetComponentInChildren<SquareSpace>();
            // The assert only reports a missing component. If the prefab has none, the SetGrid
            // call below still receives null.
            MeDebug.Assert(newSpace != null, "The Space Prefab \"" + SpacePrefab.name + "\" does not have a component of type SquareSpace which is needed to instantiate spaces in this grid. Ensure such a component is attached to the prefab or one of its children.");

            spaceObject.name = "SquareSpace:" + coords.ToString();
            spaceObject.transform.SetParent(SpaceHolder, false);
            // Centres the board on the holder. With 10 columns of size 1, column 0 sits at -4.5
            // and column 9 at 4.5. Board rows map to local Z, and height stays 0.
            spaceObject.transform.localPosition = new Vector3((coords.X - _spaceCount.x / 2.0f + 0.5f) * _spaceSize.x, 
                0, (coords.Y - _spaceCount.y / 2.0f + 0.5f) * _spaceSize.y);

            // Attach the new space to its grid.
            newSpace.SetGrid(this);
            newSpace.MyCoordinates = coords;

            // Link the new space to its neighbors
            foreach (OrthogonalDirections direction in SmartEnumType<OrthogonalDirections>.ListAll()) {
                // Only spaces already in SpaceMap are linked, so each pair is connected once, when
                // the later of the two spaces is created. A wrapped edge links to the opposite edge.
                AxialCoordinates neighbor = coords.NeighborCoordinate(direction);
                if (WrappedEastWest) neighbor.X = (neighbor.X + _spaceCount.x) % _spaceCount.x;
                if (WrappedNorthSouth) neighbor.Y = (neighbor.Y + _spaceCount.y) % _spaceCount.y;
                if (SpaceMap.TryGetValue(neighbor, out SquareSpace value)) {
                    newSpace.ConnectInDirection(direction, value);
                }
            }

            // Add it to the space map.
            SpaceMap.Add(coords, newSpace);

            return newSpace;
        }




        /// <summary>
        ///   Draw gizmos in the scene view to make creating the grid easier.
        /// </summary>
        protected override void DrawGizmos() {
            base.DrawGizmos();
            
            Gizmos.color = Color.cyan;
            for (int x = 0; x <= _spaceCount.x; x++) {
                // Lines are drawn at the cell edges, so there are count + 1 of them. They are
                // scaled by lossyScale because gizmos are drawn in world space.
                float xPos = (x - _spaceCount.x / 2.0f) * _spaceSize.x * transform.lossyScale.x;
                float zPos = (-_spaceCount.y / 2.0f) * _spaceSize.y * transform.lossyScale.z;

                // Each line runs from -zPos to +zPos through the same X, covering the full depth
                // of the board.
                Gizmos.DrawLine(transform.position + transform.TransformDirection(Vector3.left) * xPos + 
                    transform.TransformDirection(Vector3.forward) * zPos, transform.position + 
                    transform.TransformDirection(Vector3.left) * xPos + transform.TransformDirection(Vector3.back) * zPos);
            }


            for (int z = 0; z <= _spaceCount.y; z++) {
                float xPos = (-_spaceCount.x / 2.0f) * _spaceSize.x * transform.lossyScale.x;
                float zPos = (z - _spaceCount.y / 2.0f) * _spaceSize.y * transform.lossyScale.z;

                // Each line runs from -xPos to +xPos at a fixed Z, covering the full width of the
                // board.
                Gizmos.DrawLine(transform.position + transform.TransformDirection(Vector3.left) * xPos +
                    transform.TransformDirection(Vector3.forward) * zPos, transform.position + 
                    transform.TransformDirection(Vector3.right) * xPos + transform.TransformDirection(Vector3.forward) * zPos);
            }
        }
    }
}
