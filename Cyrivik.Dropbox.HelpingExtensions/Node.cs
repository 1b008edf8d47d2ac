/*
 * Holds one item of a flattened tree together with its depth and its parent node.
 */
using System.Diagnostics.CodeAnalysis;

namespace Cyrivik.Dropbox.HelpingExtensions
{
    public class Node<T>
    {
        public int Level;
        public Node<T> Parent;
        public T Item;
    }
}
