/*
 * The polar-grid direction set, with In, CounterClockwise, Out and Clockwise numbered 0 to 3. Half
 * a turn of two steps pairs In with Out and CounterClockwise with Clockwise.
 */
using MeEngine;

namespace EvlaTix.BoardGameToolkit.PolarGrid
{
    public sealed class PolarDirections : DirectionSet<PolarDirections>
    {
        public static readonly PolarDirections In = new PolarDirections(0, "In");
        public static readonly PolarDirections CounterClockwise = new PolarDirections(1, "CounterClockwise");
        public static readonly PolarDirections Out = new PolarDirections(2, "Out");
        public static readonly PolarDirections Clockwise = new PolarDirections(3, "Clockwise");

        PolarDirections(int value, string name) : base(value, name)
        {
        }
    }
}
