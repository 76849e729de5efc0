namespace Google.Maps.Collections.Generic.Tree
{
    /// <summary>
    /// Represents any binary tree structure on <see type="T"/>.
    /// </summary>
    internal interface IBinaryTreeNode<out T>
    {
        T Value { get; }
        IBinaryTreeNode<T> Parent { get; }
        IBinaryTreeNode<T> Left { get; }
        IBinaryTreeNode<T> Right { get; }

        /// <summary>
        /// In-order neighbours; presumably null at the ends.
        /// </summary>
        IBinaryTreeNode<T> Successor();
        IBinaryTreeNode<T> Predecessor();
    }

    /// <summary>
    /// A very simple binary tree representation.
    /// </summary>
    internal interface IBinaryTree<T>
    {
        IBinaryTreeNode<T> Root { get; }
        int Count { get; }

        IBinaryTreeNode<T> Add(T value);
        bool Contains(T value);
        bool Remove(T value);
        bool Remove(IBinaryTreeNode<T> node);
        IBinaryTreeNode<T> Min();
        IBinaryTreeNode<T> Max();
        /// <summary>
        /// Upper and Lower find the nearest nodes above and below a value; whether an equal value
        /// counts depends on the implementation.
        /// </summary>
        IBinaryTreeNode<T> Upper(T value);
        IBinaryTreeNode<T> Lower(T value);
    }
}
