// Plays the engine's part, creating the objects a scene would hold, then builds a square and a
// flat-top hexagon grid and walks across each.
using System;
using EvlaTix.BoardGameToolkit;
using EvlaTix.BoardGameToolkit.HexagonGrid;
using EvlaTix.BoardGameToolkit.SquareGrid;
using MeEngine;
using UnityEngine;
using AxialCoordinates = EvlaTix.BoardGameToolkit.SquareGrid.AxialCoordinates;

// Each board gets a prefab carrying one space component and a 4 by 3 count before CreateSpaces
// runs. Each space is then looked up by its coordinates and printed with its position, and a short
// walk follows neighbour links from a corner.
var squarePrefab = new GameObject("SquareSpacePrefab");
squarePrefab.AddComponent<SquareSpace>();
var squareGrid = new GameObject("SquareBoard").AddComponent<SquareGrid>();
squareGrid.SpacePrefab = squarePrefab;
squareGrid.SpaceCount = new Point(4, 3);
squareGrid.CreateSpaces();

Console.WriteLine("Square grid:");
for (int y = 0; y < 3; y++)
{
    for (int x = 0; x < 4; x++)
    {
        var space = squareGrid.GetSpace(new AxialCoordinates(x, y));
        Console.WriteLine("  " + ((IAmOnGrid<AxialCoordinates>)space).MyCoordinates() + " at " + space.transform.localPosition);
    }
}

// Each step moves to the linked neighbour: (0, 0) East is (1, 0), East again is (2, 0), and South
// raises y to give (2, 1). A step off the edge of this unwrapped board would throw
// KeyNotFoundException instead.
var square = squareGrid.GetSpace(new AxialCoordinates(0, 0));
square = (SquareSpace)square.TraverseInDirection(OrthogonalDirections.East);
square = (SquareSpace)square.TraverseInDirection(OrthogonalDirections.East);
square = (SquareSpace)square.TraverseInDirection(OrthogonalDirections.South);
Console.WriteLine("From (0, 0) East, East, South lands on " + ((IAmOnGrid<AxialCoordinates>)square).MyCoordinates());

var hexagonPrefab = new GameObject("HexagonSpacePrefab");
hexagonPrefab.AddComponent<HexagonSpaceFlatTop>();
var hexagonGrid = new GameObject("HexagonBoard").AddComponent<HexagonGridFlatTop>();
hexagonGrid.SpacePrefab = hexagonPrefab;
hexagonGrid.SpaceCount = new Point(4, 3);
hexagonGrid.CreateSpaces();

Console.WriteLine("Hexagon grid:");
for (int x = 0; x < 4; x++)
{
    for (int y = 0; y < 3; y++)
    {
        // z is -x - y, so the three coordinates sum to zero; x = 2, y = 1 gives (2, 1, -3).
        var space = hexagonGrid.GetSpace(new CubeCoordinates(x, y, -x - y));
        Console.WriteLine("  " + ((IAmOnGrid<CubeCoordinates>)space).MyCoordinates() + " at " + space.transform.localPosition);
    }
}

// NorthEast from (0, 0, 0) reaches (1, 0, -1), and North then raises y to give (1, 1, -2).
var hexagon = hexagonGrid.GetSpace(new CubeCoordinates(0, 0, 0));
hexagon = (HexagonSpaceFlatTop)hexagon.TraverseInDirection(HexVerticleDirections.NorthEast);
hexagon = (HexagonSpaceFlatTop)hexagon.TraverseInDirection(HexVerticleDirections.North);
Console.WriteLine("From (0, 0, 0) NorthEast, North lands on " + ((IAmOnGrid<CubeCoordinates>)hexagon).MyCoordinates());
