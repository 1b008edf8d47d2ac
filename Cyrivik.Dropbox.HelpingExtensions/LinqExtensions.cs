/*
 * Flattens a list into a depth-first sequence of tree nodes. Roots are the items matching
 * startWith, and a node's children are the items for which connectBy(parent, child) is true. The
 * whole source is rescanned at every level to find them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyrivik.Dropbox.HelpingExtensions
{
    public static class LinqExtensions
    {
        public static IEnumerable<Node<T>> ByHierarchy<T>(this IEnumerable<T> source,
            Func<T, bool> startWith, Func<T, T, bool> connectBy)
        {
            return source.ByHierarchy(startWith, connectBy, null);
        }

        private static IEnumerable<Node<T>> ByHierarchy<T>(this IEnumerable<T> source,
            Func<T, bool> startWith, Func<T, T, bool> connectBy, Node<T> parent)
        {
            if (source == null) 
                throw new ArgumentNullException("source");
            if (startWith == null) 
                throw new ArgumentNullException("startWith");
            if (connectBy == null) 
                throw new ArgumentNullException("connectBy");

            // Roots get level 0 and each child is one deeper than its parent, so a grandchild has
            // level 2.
            int level = parent == null ? 0 : parent.Level + 1;

            foreach (var value in source.Where(item => startWith(item)))
            {
                var node = new Node<T> { Level = level, Parent = parent, Item = value };
                yield return node;

                // Each node's children are yielded right after it and before its next sibling,
                // which gives pre-order output.
                foreach (Node<T> nextNode in source.ByHierarchy(
                    possibleSub => connectBy(value, possibleSub), connectBy, node))
                {
                    yield return nextNode;
                }
            }
        }
    }

}
