/*
 * Checks that links between spaces, made by constructor or by ConnectionManager, show at both
 * ends, filter by type and condition, and vanish when removed or when a space or its GameObject is
 * destroyed. NewSpace builds bare spaces, so the only links are the ones each test makes.
 */
using EvlaTix.BoardGameToolkit;
using EvlaTix.BoardGameToolkit.SquareGrid;
using UnityEngine;
using Xunit;

namespace Toolkit.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// T picks the space component, such as SquareSpace in the filter test, and puts it on a
        /// new GameObject outside any grid.
        /// </summary>
        static T NewSpace<T>(string name) where T : Space
        {
            return new GameObject(name).AddComponent<T>();
        }

        [Fact]
        public void ConnectedSpacesReachEachOther()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");

            // Constructing the connection registers it on both spaces with no further call.
            var connection = new TwoWayConnection(a, b);

            Assert.True(a.IsConnectedToSpace(b));
            Assert.True(b.IsConnectedToSpace(a));
            Assert.Same(b, a.TraverseConnection(connection));
            Assert.Same(a, b.TraverseConnection(connection));

            b.RemoveConnection(connection);

            Assert.False(a.IsConnectedToSpace(b));
            Assert.False(b.IsConnectedToSpace(a));
        }

        [Fact]
        public void ReversedTwoWayConnectionIsTheSameLink()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");

            var first = new TwoWayConnection(a, b);
            var reversed = new TwoWayConnection(b, a);

            // Reversed ends give an equal connection with an equal hash, and each space still
            // holds one link, so the second connection adds no duplicate.
            Assert.True(first == reversed);
            Assert.Equal(first.GetHashCode(), reversed.GetHashCode());
            Assert.Single(a.GetConnectionsToSpace(b));
            Assert.Single(b.GetConnectionsToSpace(a));
        }

        [Fact]
        public void QueriesKeepOnlyMatchesOfTypeAndCondition()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");
            var c = NewSpace<SquareSpace>("C");
            var twoWay = new TwoWayConnection(a, b);
            ConnectionManager.AddConnection<OneWayConnection>(a, c);

            // a holds a two-way link to b and a one-way link to c. The TwoWayConnection filter
            // keeps only the first, whose SpaceB is not c, while the interface filter matches both
            // and its condition keeps the one to c.
            Assert.Equal(new[] { twoWay }, a.GetConnectionsWhere<TwoWayConnection>(connection => true));
            Assert.Empty(a.GetConnectionsWhere<TwoWayConnection>(connection => connection.SpaceB == c));
            Assert.Single(a.GetConnectionsWhere<ISpaceConnection>(connection => connection.OppositeSpace(a) == c));
            Assert.Equal(new[] { c }, a.GetConnectedSpacesWhere<SquareSpace>(space => true));
            Assert.Equal(new[] { b }, a.GetConnectedSpacesWhere<Space>(space => space.gameObject.name == "B"));
            // A space on neither end gives null, not an exception.
            Assert.Null(twoWay.OppositeSpace(c));
        }

        [Fact]
        public void DestroyedSpaceLeavesNoConnectionBehind()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");
            var c = NewSpace<Space>("C");
            new TwoWayConnection(a, b);
            // The one-way link runs from c into a, so the checks also cover links that end at the
            // destroyed space.
            ConnectionManager.AddConnection<OneWayConnection>(c, a);

            a.DestroySpace();

            Assert.True(a.gameObject == null);
            Assert.Empty(b.GetConnectedSpacesWhere<Space>(space => true));
            Assert.Empty(c.GetConnectedSpacesWhere<Space>(space => true));
        }

        [Fact]
        public void EngineDestroyTearsDownTheSpacesConnections()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");
            var c = NewSpace<Space>("C");
            new TwoWayConnection(a, b);
            ConnectionManager.AddConnection<OneWayConnection>(c, a);

            // Destroying the GameObject through the engine, not through DestroySpace, still clears
            // the link to b and the one from c.
            Object.DestroyImmediate(a.gameObject);

            Assert.True(a == null);
            Assert.False(b.IsConnectedToSpace(a) || c.IsConnectedToSpace(a));
        }

        [Fact]
        public void ManagerAddsAndRemovesEitherConnectionTypeAtBothEnds()
        {
            var a = NewSpace<Space>("A");
            var b = NewSpace<Space>("B");
            var c = NewSpace<Space>("C");

            ConnectionManager.AddConnection<OneWayConnection>(a, b);
            ConnectionManager.AddConnection<TwoWayConnection>(c, a);
            var oneWay = Assert.Single(a.GetConnectionsToSpace(b));
            var twoWay = Assert.Single(a.GetConnectionsToSpace(c));

            // A one-way link from a to b still makes b report itself connected to a.
            Assert.True(b.IsConnectedToSpace(a));
            Assert.Same(b, a.TraverseConnection(oneWay));
            Assert.Same(a, c.TraverseConnection(twoWay));

            ConnectionManager.RemoveConnection(oneWay);
            ConnectionManager.RemoveConnection(twoWay);

            Assert.False(a.IsConnectedToSpace(b) || b.IsConnectedToSpace(a));
            Assert.False(a.IsConnectedToSpace(c) || c.IsConnectedToSpace(a));
        }
    }
}
