/*
 * Random-choice helpers for List and Dictionary. Each takes an optional generator and uses the
 * shared BgtRandom.Random when none is given, so passing a seeded generator makes the picks
 * repeatable. Picks draw one index with the exclusive integer Range. Set selection shuffles a copy
 * of the list and takes a prefix, which leaves the source list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public static class ExtensionMethods
    {
        public static T RandomItem<T>(this List<T> list, RandomNumberGenerator generator = null)
        {
            // Null means use the process-wide shared generator.
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            if (list.Count == 0)
            {
                throw new ArgumentException("List cannot be empty when requesting a RandomItem.");
            }

            // The upper bound is exclusive, so the index runs from 0 to Count-1.
            return list[rng.Range(0, list.Count)];
        }

        public static List<T> RandomItemSet<T>(this List<T> list, int itemCount, RandomNumberGenerator generator = null)
        {
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            if (list.Count < itemCount)
            {
                throw new ArgumentException("The amount of items requested exceeds the amount of items in the List. " +
                                            "Requested: " + itemCount + "  ListLength: " + list.Count);
            }

            // The shuffle works on a copy, so the caller's list keeps its order. An itemCount of 0
            // returns an empty list. An itemCount equal to Count returns the whole shuffled copy.
            return list.ShuffleItems(rng).GetRange(0, itemCount);
        }

        /// <summary>
        /// Performs a Fisher-Yates shuffle in reverse order to return a new list with all of the items in a random order.
        /// </summary>
        public static List<T> ShuffleItems<T>(this List<T> list, RandomNumberGenerator generator = null)
        {
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            List<T> newList = new List<T>(list);
            for (int index = list.Count - 1; index >= 0; --index)
            {
                // The bound index+1 lets an item stay where it is. With 3 items, index 2 swaps
                // with one of 0..2, index 1 with one of 0..1, and index 0 only with itself.
                int swapIndex = rng.Range(0, index + 1);
                T temp = newList[swapIndex];

                newList[swapIndex] = newList[index];
                newList[index] = temp;
            }

            return newList;
        }

        public static K RandomKey<K, V>(this Dictionary<K, V> dictionary, RandomNumberGenerator generator = null)
        {
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            if (dictionary.Keys.Count == 0)
            {
                throw new ArgumentException("Dictionary cannot be empty when requesting a RandomKey.");
            }

            // ElementAt walks the key collection from the start, so each call costs time
            // proportional to the dictionary's size.
            return dictionary.Keys.ElementAt(rng.Range(0, dictionary.Keys.Count));
        }

        public static V RandomValue<K, V>(this Dictionary<K, V> dictionary, RandomNumberGenerator generator = null)
        {
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            if (dictionary.Values.Count == 0)
            {
                throw new ArgumentException("Dictionary cannot be empty when requesting a RandomValue.");
            }

            return dictionary.Values.ElementAt(rng.Range(0, dictionary.Values.Count));
        }

        public static KeyValuePair<K, V> RandomItem<K, V>(this Dictionary<K, V> dictionary, RandomNumberGenerator generator = null)
        {
            RandomNumberGenerator rng = (generator == null) ? BgtRandom.Random : generator;

            if (dictionary.Count == 0)
            {
                throw new ArgumentException("Dictionary cannot be empty when requesting a RandomItem");
            }

            return dictionary.ElementAt(rng.Range(0, dictionary.Count));
        }
        
    }
}
