using MeEngine;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.HexagonGrid
{
	/// <summary>
	/// 	A concrete implementaiton of the <see cref="MeEngine.Grid" /> facility.
	///   
	///   <para>This grid implementation creates an n by n grid of spaces int eh form
	///   of flat topped hexagons.
	///   </para>
	/// </summary>
	public class HexagonGridFlatTop : HexagonGridBase<HexagonSpaceFlatTop>
	{
		public bool WrappedNorthSouth = false;
		public bool WrappedEastWest = false;


		/// <summary>
		///   The size of a single space relative to the size of the entire grid.
		///
		///   <para>You should only be setting one of the following - <see cref="GridSize" />, <see cref="SpaceSize" />, <see cref="SpaceCount" />, <see cref="SpaceRelativeSize"/>.
		///   All of the other will be updated to agree with the one that is set.  If you set, n, e.g. <see cref="SpaceSize" />, that becomes the new constant and all of the other
		///   fields on the grid become computed fields.
		///   </para>
		/// </summary>
		public Vector2 SpaceRelativeSize
		{
			get
			{
				// A ratio of the space size to the grid size per axis. For example, 1 on a grid of
				// 10 reads 0.1.
				return new Vector2(_spaceSize.x / _gridSize.x, _spaceSize.y / _gridSize.y);
			}
			set
			{
				// The same rules as the square grid apply: each axis is clamped to 0..1, a zero
				// axis is rejected, and the count is truncated to whole spaces.
				Vector2 valueClamped = value.Clamp01();

				Vector2 spaceSize = new Vector2(_gridSize.x * valueClamped.x, _gridSize.y * valueClamped.y);
				if(_spaceSize != spaceSize)
				{
					if(valueClamped.x <= 0 || valueClamped.y <= 0)
					{
						MeDebug.Warning("Space resize failed. Attempted to set SpaceRelativeSize to " + valueClamped + ". Both x and y must be larger than 0.");
						return;
					}

					_spaceSize = spaceSize;
					// The count is truncated to whole spaces. A relative size of 0.3 on a grid of
					// 10 gives 3 columns.
					int columns = (int)(_gridSize.x / _spaceSize.x);
					int rows = (int)(_gridSize.y / _spaceSize.y);

					_spaceCount = new Point(columns, rows);
				}
			}
		}

		/// <summary>
		///   Creates all the spaces for the whole grid.
		/// </summary>
		public void CreateSpaces()
		{
			for(int q = 0; q < SpaceCount.x; q++)
			{
				for(int r = 0; r < SpaceCount.y; r++)
				{
					// The loop fills a rhombus of q by r cells. The third axis is derived so that
					// the three axes sum to 0, which the CubeCoordinates constructor requires.
					CreateSpaceAtCoords(new CubeCoordinates(q, r, -q - r));
				}
			}
		}

		public HexagonSpaceFlatTop CreateSpaceAtCoords(CubeCoordinates coords)
		{
			var spaceObject = Instantiate(SpacePrefab);

			var newSpace = spaceObject.GetComponentInChildren<HexagonSpaceFlatTop>();
			MeDebug.Assert(newSpace != null, "The Space Prefab \"" + SpacePrefab.name + "\" does not have a component of type HexSpace which is needed to instantiate spaces in this grid. Ensure such a component is attached to the prefab or one of its children.");

			spaceObject.name = "HexagonSpace:" + coords.ToString();
			spaceObject.transform.SetParent(SpaceHolder, false);
			newSpace.SetGrid(this);
			newSpace.MyCoordinates = coords;

			// As in CubeCoordinates.PlanarOffset, each column is shifted by half a row and Z grows
			// southward. The rhombus is centred on the holder.
			spaceObject.transform.localPosition = new Vector3((coords.X - _spaceCount.x / 2.0f + 0.5f) * _spaceSize.x,
				0, (coords.Z + coords.X / 2.0f + _spaceCount.y / 2.0f + _spaceCount.x / 4.0f - 0.75f) * _spaceSize.y);


			// Link the new space to its neighbors
			foreach (HexVerticleDirections direction in SmartEnumType<HexVerticleDirections>.ListAll()) {
				// A neighbour is linked only if it is already in SpaceMap. Past a wrapped X or Y
				// edge it is the cell on the opposite edge.
				CubeCoordinates neighbor = coords.NeighborCoordinate(direction);
				if (WrappedEastWest) neighbor.X = (neighbor.X + _spaceCount.x) % _spaceCount.x;
				if (WrappedNorthSouth) neighbor.Y = (neighbor.Y + _spaceCount.y) % _spaceCount.y;
				neighbor.Z = -neighbor.X - neighbor.Y;
				if (SpaceMap.TryGetValue(neighbor, out HexagonSpaceFlatTop value)) {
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
		protected override void DrawGizmos()
		{
			base.DrawGizmos();

			Gizmos.color = Color.cyan;
			// These guide lines are the same rectangular lattice as the square grid, not hexagon
			// outlines.
			for(int x = 0; x <= _spaceCount.x; x++)
			{
				float xPos = (x - _spaceCount.x / 2.0f) * _spaceSize.x * transform.lossyScale.x;
				float zPos = (-_spaceCount.y / 2.0f) * _spaceSize.y * transform.lossyScale.z;

				Gizmos.DrawLine(transform.position + transform.TransformDirection(Vector3.left) * xPos +
					transform.TransformDirection(Vector3.forward) * zPos, transform.position +
					transform.TransformDirection(Vector3.left) * xPos + transform.TransformDirection(Vector3.back) * zPos);
			}


			for(int z = 0; z <= _spaceCount.y; z++)
			{
				float xPos = (-_spaceCount.x / 2.0f) * _spaceSize.x * transform.lossyScale.x;
				float zPos = (z - _spaceCount.y / 2.0f) * _spaceSize.y * transform.lossyScale.z;

				Gizmos.DrawLine(transform.position + transform.TransformDirection(Vector3.left) * xPos +
					transform.TransformDirection(Vector3.forward) * zPos, transform.position +
					transform.TransformDirection(Vector3.right) * xPos + transform.TransformDirection(Vector3.forward) * zPos);
			}
		}
	}
}
