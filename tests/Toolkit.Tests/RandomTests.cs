/*
 * Exercises the toolkit's random number source and its list extensions. Generators from
 * CreateSeededRNG make sequences repeatable, so the enum and shuffle tests, whose assertions
 * depend on particular draws, use fixed seeds. The shared BgtRandom.Random serves the bound checks
 * and the cases whose result is fixed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvlaTix.BoardGameToolkit;
using Xunit;

namespace Toolkit.Tests
{
    public class RandomTests
    {
        [Fact]
        public void SameSeedGivesSameSequence()
        {
            var first = BgtRandom.CreateSeededRNG(42);
            var second = BgtRandom.CreateSeededRNG(42);

            for (int i = 0; i < 2000; i++)
            {
                // Two generators built from seed 42 must give the same value on each of 2000
                // draws.
                Assert.Equal(first.Range(0, 1000), second.Range(0, 1000));
            }
        }

        [Fact]
        public void RangesStayInBoundsAndInclusiveReachesBothEnds()
        {
            var rng = BgtRandom.Random;
            // This generator is unseeded, so reaching both 1 and 6 rests on chance; the chance of
            // missing one given face in 1000 rolls is (5/6)^1000.
            var rolls = Enumerable.Range(0, 1000).Select(_ => rng.RangeInclusive(1, 6)).ToList();
            // The upper bound of Range is exclusive, so Range(0, 3) must stay within 0 to 2.
            var draws = Enumerable.Range(0, 1000).Select(_ => rng.Range(0, 3)).ToList();

            Assert.All(rolls, roll => Assert.InRange(roll, 1, 6));
            Assert.Contains(1, rolls);
            Assert.Contains(6, rolls);
            Assert.All(draws, draw => Assert.InRange(draw, 0, 2));
        }

        [Fact]
        public void ProbabilityRefusesNumeratorAboveDenominator()
        {
            // 3 out of 2 is refused, while 2 out of 2 must be true and 0 out of 2 false whatever
            // the generator draws.
            Assert.Throws<ArgumentException>(() => BgtRandom.Random.Probability(3, 2));
            Assert.True(BgtRandom.Random.Probability(2, 2));
            Assert.False(BgtRandom.Random.Probability(0, 2));
        }

        [Fact]
        public void EnumIgnoringDefaultNeverGivesFirstValue()
        {
            var rng = BgtRandom.CreateSeededRNG(7);
            var days = Enumerable.Range(0, 500).Select(_ => rng.Enum<DayOfWeek>(true)).ToList();

            // Passing true must skip the enum's first value, Sunday, while still reaching the last
            // value, Saturday, within 500 seeded draws.
            Assert.DoesNotContain(DayOfWeek.Sunday, days);
            Assert.Contains(DayOfWeek.Saturday, days);
        }

        [Fact]
        public void ShuffleKeepsItemsAndLeavesSourceAlone()
        {
            var source = Enumerable.Range(0, 20).ToList();

            var shuffled = source.ShuffleItems(BgtRandom.CreateSeededRNG(3));

            // The source must keep its order, sorting the result must give back the same 20 items,
            // and with seed 3 the result must differ from the source order.
            Assert.Equal(Enumerable.Range(0, 20), source);
            Assert.Equal(source, shuffled.OrderBy(item => item));
            Assert.NotEqual(source, shuffled);
        }

        [Fact]
        public void RandomItemSetGivesDistinctItemsAndRefusesTooMany()
        {
            var source = new List<string> { "a", "b", "c", "d", "e" };

            var picked = source.RandomItemSet(3);

            Assert.Equal(3, picked.Distinct().Count());
            Assert.All(picked, item => Assert.Contains(item, source));
            // Asking for 6 items from a list of 5 must throw rather than repeat an item.
            Assert.Throws<ArgumentException>(() => source.RandomItemSet(6));
        }

        [Fact]
        public void RandomItemOnEmptyListThrows()
        {
            Assert.Throws<ArgumentException>(() => new List<int>().RandomItem());
            // A single-item list must give that item.
            Assert.Equal(5, new List<int> { 5 }.RandomItem());
        }
    }
}
