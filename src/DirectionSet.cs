/*
 * Closed sets of compass-style directions built on SmartEnumType. Each set numbers its members 0
 * to count-1 in clockwise order. Rotation works by modular arithmetic on that number and maps the
 * result back through FromInt. A half turn of count/2 steps therefore gives the opposite
 * direction, for example North (0) to South (2) in the orthogonal set. New sets must keep their
 * values contiguous from 0 in clockwise order, or the steps land on the wrong member.
 */
using MeEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class DirectionSet<T> : SmartEnumType<T> where T : DirectionSet<T>
    {
        protected DirectionSet(int value, string name) : base(value, name)
        {
        }
        
        public virtual T ClockwiseStep(int steps = 1)
        {
            // Wraps past the last member: West (3) + 1 gives 4 % 4 = 0, which is North.
            return FromInt((value + steps) % ListAll().Count);
        }

        public virtual T CounterClockwiseStep(int steps = 1)
        {
            int count = ListAll().Count;
            // C#'s % can return a negative value, so count is added and % applied again to bring
            // the result into 0..count-1. For example, North (0) - 1 gives -1 % 4 = -1, then (-1 +
            // 4) % 4 = 3, which is West. Six steps back from North gives -6 % 4 = -2, then 2,
            // which is South.
            return FromInt(((value - steps) % count + count) % count);
        }
    }

    public sealed class OrthogonalDirections : DirectionSet<OrthogonalDirections>
    {
        public static readonly OrthogonalDirections North = new OrthogonalDirections(0, "North");
        public static readonly OrthogonalDirections East = new OrthogonalDirections(1, "East");
        public static readonly OrthogonalDirections South = new OrthogonalDirections(2, "South");
        public static readonly OrthogonalDirections West = new OrthogonalDirections(3, "West");

        OrthogonalDirections(int value, string name) : base(value, name)
        {
        }
    }

    public sealed class DiagonalDirections : DirectionSet<DiagonalDirections>
    {
        public static readonly DiagonalDirections NorthEast = new DiagonalDirections(0, "NorthEast");
        public static readonly DiagonalDirections SouthEast = new DiagonalDirections(1, "SouthEast");
        public static readonly DiagonalDirections SouthWest = new DiagonalDirections(2, "SouthWest");
        public static readonly DiagonalDirections NorthWest = new DiagonalDirections(3, "NorthWest");

        DiagonalDirections(int value, string name) : base(value, name)
        {
        }
    }

    public sealed class PrincipleDirections : DirectionSet<PrincipleDirections>
    {
        public static readonly PrincipleDirections North = new PrincipleDirections(0, "North");
        public static readonly PrincipleDirections NorthEast = new PrincipleDirections(1, "NorthEast");
        public static readonly PrincipleDirections East = new PrincipleDirections(2, "East");
        public static readonly PrincipleDirections SouthEast = new PrincipleDirections(3, "SouthEast");
        public static readonly PrincipleDirections South = new PrincipleDirections(4, "South");
        public static readonly PrincipleDirections SouthWest = new PrincipleDirections(5, "SouthWest");
        public static readonly PrincipleDirections West = new PrincipleDirections(6, "West");
        public static readonly PrincipleDirections NorthWest = new PrincipleDirections(7, "NorthWest");

        PrincipleDirections(int value, string name) : base(value, name)
        {
        }
    }
}
