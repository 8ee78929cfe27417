using MeEngine;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	/// <summary>
	/// 	A base for the hexagonal implementations of the <see cref="MeEngine.Grid" /> facility.
	///   
	///   <para>This grid implementation creates an n by n grid of spaces int eh form
	///   of hexagons.
	///   </para>
	/// </summary>
	public abstract class HexagonGridBase<TGridSpace> : Grid<CubeCoordinates, TGridSpace> where TGridSpace : BaseGridSpace
	{
		/// <summary>
		/// These defaults give a 10 by 10 grid of unit spaces.
		/// </summary>
		protected const int DefaultGridSize = 10;
		protected const int DefaultSpaceCount = 10;

		// Different possible fields that deal with the size of the grid and its spaces.  You need to be able to set multiple different field to dial in a specific size and
		// number of spaces.
		protected Vector2 _gridSize = new Vector2(DefaultGridSize, DefaultGridSize);    // Size of the entire grid.  Only one of the four fields - GridSize, SpaceSize, SpaceCount, SpaceRelativeSize - can be set at a time. All other fields
		protected Vector2 _spaceSize = new Vector2(1, 1);                               // will automatically update to agree.  All other fields will be inferred based upon the most recently set of these fields.
		protected Point _spaceCount = new Point(DefaultSpaceCount, DefaultSpaceCount);  // Number of space in the horizontal and vertical directions.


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
		public Vector2 GridSize
		{
			get
			{
				return _gridSize;
			}
			set
			{
				if(_gridSize != value)
				{
					if(value.x <= 0 || value.y <= 0)
					{
						MeDebug.Warning("Grid resize failed. Attempted to set GridSize to " + value + ". Both x and y must be larger than 0.");
						return;
					}

					// Capture the space-to-grid ratio before the grid size changes. In Relative mode
					// the spaces are rescaled by that ratio.
					var relativeSize = new Vector2(_spaceSize.x / _gridSize.x, _spaceSize.y / _gridSize.y);
					_gridSize = value;

					switch(SpaceSizing)
					{
						case GridSpaceSizing.Relative:                                          // In Relative mode the SpaceSize and SpaceCount fields
							_spaceSize = Vector2.Scale(_gridSize, relativeSize);            // need to be recalculated.
							break;

						default:
							// Outside Relative mode the space size is kept and the count is truncated.
							// A grid of 7.9 with unit spaces holds 7.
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
		public Vector2 SpaceSize
		{
			get
			{
				return _spaceSize;
			}
			set
			{
				if(_spaceSize != value)
				{
					if(value.x <= 0 || value.y <= 0)
					{
						MeDebug.Warning("Space resize failed. Attempted to set SpaceSize to " + value + ". Both x and y must be larger than 0.");
						return;
					}

					_spaceSize = value;
					// The count is kept and the grid is resized around it. Four spaces of 1.5 give
					// a grid of 6.
					_gridSize = Vector2.Scale(_spaceSize, _spaceCount);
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
		public Point SpaceCount
		{
			get
			{
				return _spaceCount;
			}
			set
			{
				if(_spaceCount != value)
				{
					// A count below 1 is rejected, so the division in the Relative branch is never by
					// zero.
					if(value.x < 1 || value.y < 1)
					{
						MeDebug.Warning("Row/Column removal failed. Attempted to set SpaceCount to " + value + ". Both X and Y must be more than 0.");
						return;
					}
					_spaceCount = value;

					switch(SpaceSizing)
					{
						case GridSpaceSizing.Relative:
							// In Relative mode the grid is fixed and the spaces divide it evenly. A
							// grid of 10 split into 4 gives spaces of 2.5.
							_spaceSize = new Vector2(_gridSize.x / _spaceCount.x, _gridSize.y / _spaceCount.y);
							break;

						default:
							_gridSize = Vector2.Scale(_spaceSize, _spaceCount);
							break;
					}
				}
			}
		}
	}
}
