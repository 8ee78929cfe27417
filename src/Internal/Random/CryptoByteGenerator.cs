/*
 * Supplies random bytes from the platform's cryptographic generator, one new array per request.
 * BgtRandom uses it as the byte source for its shared generator.
 */
using System.Security.Cryptography;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit.Internal.Random
{
    class CryptoByteGenerator : IByteGenerator
    {
        /// <summary>
        /// Fully qualified, because inside this namespace the plain name would resolve to the
        /// toolkit's own RandomNumberGenerator class.
        /// </summary>
        System.Security.Cryptography.RandomNumberGenerator Generator;

        public CryptoByteGenerator()
        {
            Generator = System.Security.Cryptography.RandomNumberGenerator.Create();
            
        }

        public byte[] RandomBytes(int arrayLength)
        {
            byte[] bytes = new byte[arrayLength];
            Generator.GetBytes(bytes);
            return bytes;
        }
    }
}
