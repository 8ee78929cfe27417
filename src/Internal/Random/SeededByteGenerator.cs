/*
 * Supplies bytes from a System.Random built from a fixed seed. The same seed yields the same byte
 * sequence, which is what makes BgtRandom.CreateSeededRNG reproducible.
 */
using System;

namespace EvlaTix.BoardGameToolkit.Internal.Random
{
    class SeededByteGenerator : IByteGenerator
    {
        System.Random Generator;

        public SeededByteGenerator(int seed)
        {
            Generator = new System.Random(seed);
        }

        public byte[] RandomBytes(int arrayLength)
        {
            byte[] bytes = new byte[arrayLength];
            Generator.NextBytes(bytes);
            return bytes;
        }
    }
}
