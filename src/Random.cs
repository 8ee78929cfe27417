/*
 * Turns a stream of random bytes into typed values. BgtRandom hands out two kinds of generator: a
 * shared one, built on first use from cryptographic bytes, and seeded ones whose output repeats
 * for the same seed. Both put a RandomByteQueue with a 1024-byte starting size between the byte
 * source and the generator. RandomNumberGenerator takes 1, 4 or 8 bytes per draw from that queue
 * and scales them into [0,1) or [0,1] floats and doubles. Ranges, coin flips, enum picks and
 * geometric points are built on those. A seeded generator repeats its results only if the same
 * calls happen in the same order.
 */
using System;
using EvlaTix.BoardGameToolkit.Internal.Random;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    /// <summary>
    /// A static class that provides direct access to the default random number generator.
    /// </summary>
    public static class BgtRandom
    {
        /// <summary>
        /// Null until Random is first read; after that every caller that passes no generator shares
        /// this one instance.
        /// </summary>
        static RandomNumberGenerator _rng;
        public static RandomNumberGenerator Random
        {
            get
            {
                if (_rng == null)
                {
                    IByteGenerator randomGenerator = new CryptoByteGenerator();
                    IByteQueue randomByteQueue = new RandomByteQueue(1024, randomGenerator);
                    _rng = new RandomNumberGenerator(randomByteQueue);
                }

                return _rng;
            }
        }

        /// <summary>
        /// Creates a RandomNumberGenerator from a Seed so that the output can be reproduced.
        /// 
        /// NOTE: This should not be used when sensitive data is produced, such as random events in a game.
        /// It is also NOT cryptographically secure.
        /// It is most useful for testing purposes.
        /// </summary>
        public static RandomNumberGenerator CreateSeededRNG(int seed)
        {
            IByteGenerator seededGenerator = new SeededByteGenerator(seed);
            IByteQueue seededByteQueue = new RandomByteQueue(1024, seededGenerator);
            return new RandomNumberGenerator(seededByteQueue);
        }
    }
    
    /// <summary>
    /// A class that provides random numbers in a variety of types.
    /// </summary>
    
    public class RandomNumberGenerator
    {
        /// <summary>
        /// Every value drawn by this generator consumes bytes from this queue in order.
        /// </summary>
        IByteQueue Buffer;
        
        internal RandomNumberGenerator(IByteQueue byteQueue)
        {
            Buffer = byteQueue;
        }

        byte[] RandomBytes(int arrayLength)
        {
            return Buffer.Dequeue(arrayLength);
        }

        uint Rand32()
        {
            // Reads four bytes as an unsigned 32-bit integer in the machine's byte order.
            return BitConverter.ToUInt32(RandomBytes(4), 0);
        }

        ulong Rand64()
        {
            return BitConverter.ToUInt64(RandomBytes(8), 0);
        }

        public double Double()
        {
            // Integer division by 2048 keeps the top 53 of the 64 bits, giving 0 to 2^53 - 1,
            // which a double holds exactly. Dividing by 2^53 then gives [0,1), with a maximum of
            // (2^53 - 1) / 2^53, just below 1.
            return Rand64() / 2048 / ((double) (1UL << 53));
        }
        
        
        public double DoubleInclusive()
        {
            // Dividing by 2^53 - 1 instead lets the largest draw reach exactly 1.0.
            return Rand64() / 2048 / ((double) ((1UL << 53)-1));
        }


        public float Float()
        {
            // Dividing by 256 keeps the top 24 bits, 0 to 16777215, which fits a float's mantissa
            // exactly. Dividing by 2^24 gives [0,1).
            return (Rand32() / 256) / ((float) ((1U << 24)));
        }
        
        public float FloatInclusive()
        {
            // The divisor 2^24 - 1 lets the largest draw equal 1.0.
            return (Rand32() / 256) / ((float) (((1U << 24)-1)));
        }

        public bool Bool()
        {
            // The low bit of one byte gives an even chance of true or false.
            return (RandomBytes(1)[0] & 1) != 0;
        }

        public bool Probability(uint numerator, uint denominator)
        {
            if (numerator > denominator)
            {
                throw new ArgumentException(String.Format(
                    "Numerator {0} must be less than or equal to Denominator {1} in Random.Probability.", numerator,
                    denominator));
            }

            // With numerator 1 and denominator 4, the draw lies in [0,4) and is below 1 about one
            // time in four. A numerator of 0 never returns true, because the draw is at least 0.
            return Range(0f, denominator) < numerator;
        }

        public int Range(int min, int max)
        {
            // max is exclusive. Range(0, 6) scales a [0,1) float to [0,6), and the cast truncates
            // it to 0..5.
            return min + (int)(Float() * (max-min));
        }

        public int RangeInclusive(int min, int max)
        {
            // Adding 1 to the span makes max reachable: RangeInclusive(1, 6) gives 1 + 0..5, which
            // is 1..6.
            return min + (int)(Float() * (max+1-min));
        }

        public float Range(float min, float max)
        {
            return min + Float() * (max - min);
        }

        public float RangeInclusive(float min, float max)
        {
            return min + FloatInclusive() * (max - min);
        }
        
        public double Range(double min, double max)
        {
            return min + Double() * (max - min);
        }

        public double RangeInclusive(double min, double max)
        {
            return min + DoubleInclusive() * (max - min);
        }

        public T Enum<T>(bool ignoreDefault = false) where T : struct, IConvertible
        {
            if (typeof(T).IsEnum)
            {
                // ignoreDefault starts the pick at index 1, so the first element of the
                // Enum.GetValues array is never returned. With a single-member enum and
                // ignoreDefault set, the index is 1 and GetValue throws.
                int defaultIndex = (ignoreDefault) ? 1 : 0;
                
                System.Array values = System.Enum.GetValues(typeof(T));
                return ((T) values.GetValue(Range(defaultIndex, values.Length)));
            }
            
            throw new ArgumentException("Random.Enum<T> expects T to be an enum, but was passed " + typeof(T) + ".");
        }

        public Vector2 PointInsideCircle(float radius = 1.0f)
        {
            // The float overload is chosen because the upper bound is a float, giving an angle in
            // [0, 2π).
            float angle = Range(0, Mathf.PI * 2);
            // Taking the square root of a uniform radius spreads points evenly over the disc's
            // area instead of bunching them near the centre.
            float sqrRadius = Mathf.Sqrt(Float());
            return new Vector2(sqrRadius * Mathf.Cos(angle), sqrRadius * Mathf.Sin(angle)) * radius;
        }
        
        public Vector2 PointOnCircle(float radius = 1.0f)
        {
            float angle = Range(0, Mathf.PI * 2);
            return new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * radius;
        }

        public Vector3 PointOnSphere(float radius = 1.0f)
        {
            float u = Float();
            // v is inclusive, so 2v - 1 spans [-1, 1] and acos gives a polar angle from 0 to π,
            // reaching both poles. Choosing the angle through acos keeps points evenly spread
            // across latitudes.
            float v = FloatInclusive();
            
            float theta = (2 * Mathf.PI) * u;
            float phi = UnityEngine.Mathf.Acos((2 * v) - 1);
            
            return new Vector3(radius * Mathf.Sin(phi) * Mathf.Cos(theta),
                               radius * Mathf.Sin(phi) * Mathf.Sin(theta),
                               radius * Mathf.Cos(phi));
        }
        
        public Vector3 PointInsideSphere(float radius = 1.0f)
        {
            // The cube root of a uniform value spreads points evenly through the ball's volume. A
            // plain uniform radius would crowd them near the centre.
            float cbrOfRand = Mathf.Pow(FloatInclusive(), 1/3.0f);
            
            return PointOnSphere(radius * cbrOfRand);
        }
    }
}
