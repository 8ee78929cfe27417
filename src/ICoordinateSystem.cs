/*
 * Non-generic base for coordinate types, exposing only a planar Vector2 offset.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
	public interface ICoordinateSystem
	{
		Vector2 PlanarOffset();
	}
}
