/*
 * Yields each node from First onward, reading Next before yielding so the caller may remove the
 * current node without ending the walk.
 */
using System.Collections.Generic;

namespace Welteren.Utils.Common.Collections
{
    public static class LinkedListExtensions
    {
        public static IEnumerable<LinkedListNode<T>> EnumerateNodes<T>(this LinkedList<T> list)
        {
            var node = list.First;
            while (node != null)
            {
                var next = node.Next;
                yield return node;
                node = next;
            }
        }
    }
}
