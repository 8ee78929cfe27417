using System;

namespace EvlaTix.BoardGameToolkit.Internal.Random
{
    class RandomByteQueue : IByteQueue
    {
        /*
        This class references a reserved buffer array and reads bytes output from the byte generator.
        When there are no bytes left to dequeue, this class retrieves more bytes from the generator and appends them to the buffer.
        This helps to reduce the calls to Random.RandomBytes and the allocation of new arrays, both of which require time and memory.
        */

        int HeadIndex;
        byte[] buffer;

        IByteGenerator Generator;
        
        public RandomByteQueue(int startingSize, IByteGenerator generator)
        {
            Generator = generator;
            buffer = Generator.RandomBytes(startingSize);
        }

        void FillQueue(int requestedBytes)
        {
            
            // Refills enough to satisfy the request, and at least as many bytes as were already
            // consumed.
            int numberOfBytesToFill = Math.Max(requestedBytes - (buffer.Length - HeadIndex), HeadIndex);
            // The buffer never shrinks; it grows only when one request exceeds its size.
            byte[] newBuffer = new byte[Math.Max(buffer.Length, requestedBytes)];
            byte[] bytesToAppend = Generator.RandomBytes(numberOfBytesToFill);

            // Unread bytes move to the front so HeadIndex can restart at 0.
            Buffer.BlockCopy(buffer, HeadIndex, newBuffer, 0, buffer.Length - HeadIndex);
            // New bytes go right after the leftover ones, keeping read order.
            Buffer.BlockCopy(bytesToAppend, 0, newBuffer, buffer.Length - HeadIndex, numberOfBytesToFill);

            buffer = newBuffer;
            HeadIndex = 0;
        }
        
        public byte[] Dequeue(int requestedBytes)
        {
            // Refill only when the unread tail is too short for this request.
            if (HeadIndex + requestedBytes > buffer.Length)
            {
                FillQueue(requestedBytes);
            }


            // Returns a copy, so callers can keep it after the buffer is replaced.
            byte[] bytes = new byte[requestedBytes];

            Buffer.BlockCopy(buffer, HeadIndex, bytes, 0,requestedBytes);

            HeadIndex += requestedBytes;
            
            return bytes;
        }
    }
}
