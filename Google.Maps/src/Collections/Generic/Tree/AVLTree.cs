using System.Collections.Generic;

using UnityEngine;

namespace Google.Maps.Collections.Generic.Tree
{
    /// <summary>
    ///     <para>An AVL index tree, with nodes storing the values.</para>
    ///     <para>An AVL tree is self-balancing by maintaining a height difference of no more than one between child nodes.</para>
    ///     <para>Values stored in this tree are ordered by the <see cref="IComparer{T}"/> supplied to the tree.</para>
    /// </summary>
    /// <typeParam name = "T">The type of value to store in this tree.</typeParam>
    internal sealed class AVLTree<T> : IBinaryTree<T>
    {
        /// <summary>
        ///     The comparer used to order values in this tree.
        /// </summary>
        private readonly IComparer<T> Comparer;

        /// <summary>
        ///     The root node of this tree.
        /// </summary>
        private AVLTreeNode Root;

        /// <summary>
        ///     Creates AVL tree with defaults.
        /// </summary>
        public AVLTree()
            : this(Comparer<T>.Default)
        {
        }

        /// <summary>
        ///     Creates AVL tree with a supplied comparer.
        /// </summary>
        /// <param name = "comparer">The comparer to use to evaluate node relationships in the tree.</param>
        public AVLTree(IComparer<T> comparer)
        {
            // Every ordering decision goes through this comparer, so it must give a consistent
            // total order; otherwise stored values can be missed by lookups.
            Comparer = comparer;
            Root = null;
            // Count changes only in NewNode and TryRemove. Rotations and successor swaps move
            // nodes without touching it.
            Count = 0;
        }

        /// <summary>
        ///     The number of elements stored in this tree.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        ///     The root node of this tree.
        /// </summary>
        IBinaryTreeNode<T> IBinaryTree<T>.Root
        {
            // The root changes after rotations and removals, so callers should not keep it across
            // mutations.
            get { return Root; }
        }

        /// <summary>
        ///     Checks to see if a value is present within this tree or not.
        /// </summary>
        /// <param name = "value">The value to check presence for.</param>
        /// <returns>True if this value is present in the tree, false otherwise.</returns>
        public bool Contains(T value)
        {
            return FindNode(value) != null;
        }

        /// <summary>
        ///     <para>Adds the given value to the AVL tree.</para>
        /// </summary>
        /// <param name = "value">The value to store in this binary tree.</param>
        /// <returns>The resulting node in the tree for the value that was inserted, or <c>null</c> if the insertion did not succeed.</returns>
        public IBinaryTreeNode<T> Add(T value)
        {
            // Special-case the initial insertion cases:
            if (Root == null)
            {
                // On the first insertion the new node becomes the root with no parent and height
                // 1. No comparison or rebalance is needed.
                return Root = NewNode(value, null);
            }

            var current = Root;

            while (current != null)
            {
                // A comparison of 0 means a duplicate. The existing node is returned and Count is
                // unchanged, so the tree never holds two equal values.
                var comparison = Comparer.Compare(value, current.Value);

                if (comparison < 0)
                {
                    if (current.Left == null)
                    {
                        var node = NewNode(value, current);

                        current.Left = node;

                        // The child is attached before rebalancing so the parent's height sees it.
                        // Rebalancing starts at the parent because the new leaf already has height
                        // 1 and balance 0.
                        RebalanceTree(node.Parent);

                        return node;
                    }

                    current = current.Left;
                }
                else if (comparison > 0)
                {
                    if (current.Right == null)
                    {
                        var node = NewNode(value, current);

                        current.Right = node;

                        RebalanceTree(node.Parent);

                        return node;
                    }

                    current = current.Right;
                }
                else
                {
                    //  This value already exists in this tree.
                    return current;
                }
            }

            return null;
        }

        /// <summary>
        ///     Removes the value from this binary tree if it exists, by value.
        /// </summary>
        /// <param name = "value">The value to remove.</param>
        /// <returns>True if this element was removed, false otherwise.</returns>
        public bool Remove(T value)
        {
            // FindNode returns null for an absent value, and TryRemove turns that into false.
            return TryRemove(FindNode(value));
        }

        /// <summary>
        ///     Removes the value from this binary tree if it exists, by node.
        /// </summary>
        /// <param name = "node">The node storing the value to remove.</param>
        /// <returns>True if this element was removed, false otherwise.</returns>
        public bool Remove(IBinaryTreeNode<T> node)
        {
            // Nodes of any other IBinaryTreeNode implementation cast to null and are rejected.
            return TryRemove(node as AVLTreeNode);
        }

        /// <summary>
        ///     Gets the minimum node of this tree for deterministic traversal, or <c>null</c> if the tree is empty.
        /// </summary>
        /// <returns>The node containing the minimum element of this tree, or <c>null</c> if the tree is empty.</returns>
        public IBinaryTreeNode<T> Min()
        {
            var current = Root;
            // The leftmost node holds the minimum. An empty tree returns null.
            while (current != null && current.Left != null)
            {
                current = current.Left;
            }

            return current;
        }

        /// <summary>
        ///     Gets the maximum node of this tree for deterministic traversal, or <c>null</c> if the tree is empty.
        /// </summary>
        /// <returns>The node containing the maximum element of this tree, or <c>null</c> if the tree is empty.</returns>
        public IBinaryTreeNode<T> Max()
        {
            var current = Root;
            while (current != null && current.Right != null)
            {
                current = current.Right;
            }

            return current;
        }

        /// <summary>
        ///     Finds the upper bound of this tree given an input value, or <c>null</c> if the upper bound doesn't exist in this tree.
        /// </summary>
        /// <param name = "value">The input value to determine the upper bound of in this tree.</param>
        /// <returns>The node containing the upper bound of this tree for the given value, or <c>null</c> if no upper bound exists.</returns>
        public IBinaryTreeNode<T> Upper(T value)
        {
            IBinaryTreeNode<T> result = null;
            IBinaryTreeNode<T> current = Root;

            while (current != null)
            {
                int comparison = Comparer.Compare(value, current.Value);

                // The test is strictly greater: a node equal to value sends the search right. With
                // 10, 20, 30 stored, Upper(20) is 30, Upper(5) is 10 and Upper(30) is null.
                if (comparison < 0)
                {
                    result = current;
                    current = current.Left;
                }
                else
                {
                    current = current.Right;
                }
            }

            return result;
        }

        /// <summary>
        ///     Finds the lower bound of this tree given an input value, or <c>null</c> if the lower bound doesn't exist in this tree.
        /// </summary>
        /// <param name = "value">The input value to determine the lower bound of in this tree.</param>
        /// <returns>The node containing the lower bound of this tree for the given value, or <c>null</c> if no lower bound exists.</returns>
        public IBinaryTreeNode<T> Lower(T value)
        {
            IBinaryTreeNode<T> result = null;
            IBinaryTreeNode<T> current = Root;

            while (current != null)
            {
                int comparison = Comparer.Compare(value, current.Value);

                // The test is strictly less. With 10, 20, 30 stored, Lower(20) is 10, Lower(35) is
                // 30 and Lower(10) is null.
                if (comparison > 0)
                {
                    result = current;
                    current = current.Right;
                }
                else
                {
                    current = current.Left;
                }
            }

            return result;
        }

        /// <summary>
        ///     Computes the balance of this node.
        /// </summary>
        /// <param name="node">The node to compute the balance of.</param>
        /// <returns>The signed balance of the node, where +ve indicates the node is prioritising the right subtree and -ve indicates that the node is prioritizing the left subtree.</returns>
        private int GetBalance(AVLTreeNode node)
        {
            var leftHeight = node.Left != null ? node.Left.Height : 0;
            var rightHeight = node.Right != null ? node.Right.Height : 0;
            // Empty subtrees count as height 0, so a leaf has balance 0 and a node with only a
            // right leaf has balance +1.
            return rightHeight - leftHeight;
        }

        /// <summary>
        ///     Attempts to remove a node from the tree.
        /// </summary>
        /// <param name = "node">The node to remove.</param>
        /// <returns><c>true</c> if and only if the node was removed.</returns>
        private bool TryRemove(AVLTreeNode node)
        {
            // Nodes created by another tree are refused by checking which tree owns them.
            if (node == null || node.Tree != this
                || (node.Parent == null ? Root != node : node.Parent.Left != node && node.Parent.Right != node))
            {
                return false;
            }

            Remove(node);
            // Count drops only after the structural removal has finished.
            Count--;

            return true;
        }

        /// <summary>
        ///     Removes a node from the tree.
        /// </summary>
        /// <param name = "node">The node to remove.</param>
        private void Remove(AVLTreeNode node)
        {
            if (node == null)
            {
                return;
            }

            // With at most one child, that child or null takes the node's place. Heights are then
            // fixed from the old parent upward.
            if (node.Left == null)
            {
                ReplaceNode(node, node.Right);
                RebalanceTree(node.Parent);
            }
            else if (node.Right == null)
            {
                ReplaceNode(node, node.Left);
                RebalanceTree(node.Parent);
            }
            else
            {
                //  The node has two children, so it is replaced by its in-order successor, which is detached from
                //  its current location first.
                var successor = (AVLTreeNode) node.Successor();

                // The successor is the leftmost node of the right subtree, so it has no left
                // child. This recursive call therefore takes a single-child branch and goes only
                // one level deep.
                Remove(successor);
                // The successor takes the removed node's slot and parent. Its children are read
                // from node after the detach, because detaching can change node.Right.
                ReplaceNode(node, successor);

                if (node.Left != null)
                {
                    successor.Left = node.Left;
                    successor.Left.Parent = successor;
                }

                if (node.Right != null)
                {
                    successor.Right = node.Right;
                    successor.Right.Parent = successor;
                }

                // Only the successor's height is recomputed here. The recursive Remove already
                // walked heights from the successor's old parent up to the root.
                UpdateHeight(successor);
            }
        }

        /// <summary>
        ///     Replaces a node in the tree with a different node in the same location.
        /// </summary>
        /// <param name = "oldNode">The old node.</param>
        /// <param name = "newNode">The new node.</param>
        private void ReplaceNode(AVLTreeNode oldNode, AVLTreeNode newNode)
        {
            // Rewires whichever child link pointed at oldNode. A null parent means oldNode was the
            // root.
            if (oldNode.Parent != null)
            {
                if (oldNode.Parent.Left == oldNode)
                {
                    oldNode.Parent.Left = newNode;
                }
                else
                {
                    oldNode.Parent.Right = newNode;
                }
            }
            else
            {
                Root = newNode;
            }

            // newNode is null when a leaf is removed, so only a real node gets its parent set.
            // oldNode keeps its own links.
            if (newNode != null)
            {
                newNode.Parent = oldNode.Parent;
            }
        }

        /// <summary>
        ///     Rebalances the tree from a defined node upwards.
        /// </summary>
        /// <param name = "node">The parent node to start the tree rebalancing at.</param>
        private void RebalanceTree(AVLTreeNode node)
        {
            if (node == null)
            {
                return;
            }

            // Every ancestor up to the root is visited, so each height is fresh before its balance
            // is read.
            for (; node != null; node = node.Parent)
            {
                UpdateHeight(node);

                // A balance outside -1..1 means one subtree is two levels taller. The rotation
                // follows the taller child and then that child's taller child.
                if (Mathf.Abs(GetBalance(node)) > 1)
                {
                    var child = GetTallestChild(node);
                    var grandChild = GetTallestChild(child);

                    // The loop resumes from the node Restructure returns, so it climbs from inside
                    // the rotated subtree and refreshes the new subtree root's height.
                    node = Restructure(node, child, grandChild);
                }
            }
        }

        /// <summary>
        ///     Updates the height of a node within the tree.
        /// </summary>
        /// <param name = "node">The node to update the height of.</param>
        private void UpdateHeight(AVLTreeNode node)
        {
            var leftHeight = node.Left != null ? node.Left.Height : 0;
            var rightHeight = node.Right != null ? node.Right.Height : 0;

            // A leaf gets 1. A node whose children have heights 2 and 1 gets 3.
            node.Height = 1 + Mathf.Max(leftHeight, rightHeight);
        }

        /// <summary>
        ///     <para>Restructures the tree after a node has been rebalanced.</para>
        /// </summary>
        /// <param name = "node">The node that was being considered during balancing.</param>
        /// <param name = "child">The child that was walked down from the node to find the unbalanced subtree.</param>
        /// <param name = "grandchild">The grandchild that was walked down from the child to find in Subtree.</param>
        /// <returns>The <paramref name = "grandchild"/> in the updated tree.</returns>
        private AVLTreeNode Restructure(AVLTreeNode node, AVLTreeNode child, AVLTreeNode grandchild)
        {
            var balance = GetBalance(node);

            // A positive balance means the right side is too tall. A right-left shape, where
            // grandchild is the child's left, is first turned into right-right by rotating the
            // child right. The node is then rotated left.
            if (balance > 1)
            {
                //  A rotate is required if the first relationship between deep nodes is not left, left or left, right.
                if (child.Right != grandchild)
                {
                    RotateRight(child);
                }

                RotateLeft(node);
            }
            else if (balance < -1)
            {
                //  A rotate is required if the first relationship between deep nodes is not right, right or right, left.
                if (child.Left != grandchild)
                {
                    RotateLeft(child);
                }

                RotateRight(node);
            }

            // After either rotation case, grandchild's parent chain leads up through the new
            // subtree root, so RebalanceTree can continue from it.
            return grandchild;
        }

        /// <summary>
        ///     Rotates a node left, so it becomes the left branch of its former right branch.
        /// </summary>
        /// <param name = "node">The node to rotate.</param>
        private void RotateLeft(AVLTreeNode node)
        {
            // These are captured before any link changes, because the rotation overwrites
            // node.Parent and right.Left.
            var parent = node.Parent;
            var right = node.Right;
            var rightLeft = right.Left;

            //  Redirect the parent tree:
            if (parent != null)
            {
                if (parent.Left == node)
                {
                    parent.Left = right;
                }
                else
                {
                    parent.Right = right;
                }
            }
            else
            {
                //  This is the root - update the reference:
                Root = right;
            }

            //  Apply the rotation:
            right.Left = node;
            // The right child's former left subtree holds values between node and right, so it
            // moves to node's right side.
            node.Right = rightLeft;

            //  Update the pointers:
            right.Parent = parent;
            node.Parent = right;

            if (rightLeft != null)
            {
                rightLeft.Parent = node;
            }

            //  Update the heights:
            UpdateHeight(node);
            // Heights are updated bottom-up. Node is now right's child, so its height must be
            // computed first.
            UpdateHeight(right);

            if (parent != null)
            {
                // The parent's height can change because one of its child subtrees was replaced.
                UpdateHeight(parent);
            }
        }

        /// <summary>
        ///     Rotates a node right, so it becomes the right branch of its former left branch.
        /// </summary>
        /// <param name = "node">The node to rotate.</param>
        private void RotateRight(AVLTreeNode node)
        {
            var parent = node.Parent;
            var left = node.Left;
            var leftRight = left.Right;

            //  Redirect the parent tree:
            if (parent != null)
            {
                if (parent.Left == node)
                {
                    parent.Left = left;
                }
                else
                {
                    parent.Right = left;
                }
            }
            else
            {
                //  This is the root - update the reference:
                Root = left;
            }

            //  Apply the rotation:
            left.Right = node;
            // This mirrors RotateLeft. Left's former right subtree holds values between left and
            // node, so it moves to node's left side.
            node.Left = leftRight;

            //  Update the pointers:
            left.Parent = parent;
            node.Parent = left;

            if (leftRight != null)
            {
                leftRight.Parent = node;
            }

            //  Update the heights:
            UpdateHeight(node);
            // Node is now left's child, so its height is computed before left's.
            UpdateHeight(left);

            if (parent != null)
            {
                UpdateHeight(parent);
            }
        }

        /// <summary>
        ///     Finds a node for a value, or <c>null</c> if the value does not exist in this tree.
        /// </summary>
        /// <param name = "value">The value to find the node for.</param>
        /// <returns>The node for the given value, or <c>null</c> if the value does not exist in this tree.</returns>
        private AVLTreeNode FindNode(T value)
        {
            for (AVLTreeNode current = Root; current != null;)
            {
                int comparison = Comparer.Compare(value, current.Value);

                if (comparison == 0)
                {
                    //  This is the value - return it:
                    return current;
                }

                // Smaller values go left and larger values go right, matching the placement used
                // in Add.
                current = comparison < 0 ? current.Left : current.Right;
            }

            return null;
        }

        /// <summary>
        ///     Gets the tallest child of a node.
        /// </summary>
        /// <param name = "node">The node to get the tallest child for.</param>
        /// <returns>The tallest child of the given node.</returns>
        private AVLTreeNode GetTallestChild(AVLTreeNode node)
        {
            if (node.Left == null)
            {
                return node.Right;
            }

            if (node.Right == null)
            {
                return node.Left;
            }

            if (node.Left.Height != node.Right.Height)
            {
                return node.Left.Height > node.Right.Height ? node.Left : node.Right;
            }

            // On equal heights the child on the same side as this node under its parent is returned.
            return node.Parent != null && node.Parent.Left == node ? node.Left : node.Right;
        }

        /// <summary>
        ///     Creates a new node.
        /// </summary>
        /// <param name = "value">The value to store in the node.</param>
        /// <param name = "parent">The node's parent.</param>
        /// <returns>The node.</returns>
        private AVLTreeNode NewNode(T value, AVLTreeNode parent)
        {
            // Incremented for every node created, including the root.
            Count++;
            return new AVLTreeNode(value, this, parent);
        }

        /// <summary>
        ///     <para>The private concrete node type used in this AVL tree implementation.</para>
        ///     <para>This node stores the <see cref="Height"/> and membership <see cref="Tree"/>.</para>
        /// </summary>
        private sealed class AVLTreeNode : IBinaryTreeNode<T>
        {
            /// <summary>
            ///     Creates a tree node given a value, its tree parent and its node parent.
            /// </summary>
            /// <param name = "value">The value to store in the node.</param>
            /// <param name = "tree">The AVL tree this node belongs to.</param>
            /// <param name = "parent">The parent node for this node.</param>
            public AVLTreeNode(T value, AVLTree<T> tree, AVLTreeNode parent)
            {
                Parent = parent;
                Value = value;
                Tree = tree;
                // New nodes are leaves, so height starts at 1, the same value UpdateHeight gives a
                // node with no children.
                Height = 1;
            }

            /// <summary>
            ///     The tree this node belongs to.
            /// </summary>
            public AVLTree<T> Tree { get; private set; }

            /// <summary>
            ///     The value.
            /// </summary>
            public T Value { get; set; }

            /// <summary>
            ///     The parent.
            /// </summary>
            public AVLTreeNode Parent { get; set; }

            /// <summary>
            ///     The left.
            /// </summary>
            public AVLTreeNode Left { get; set; }

            /// <summary>
            ///     The right.
            /// </summary>
            public AVLTreeNode Right { get; set; }

            /// <summary>
            ///     The height of this node within its subtree, or 1 if the node has no descendants.
            /// </summary>
            public int Height { get; set; }

            /// <summary>
            ///     The parent of this node.
            /// </summary>
            IBinaryTreeNode<T> IBinaryTreeNode<T>.Parent
            {
                get { return Parent; }
            }

            /// <summary>
            ///     The left child of this node.
            /// </summary>
            IBinaryTreeNode<T> IBinaryTreeNode<T>.Left
            {
                get { return Left; }
            }

            /// <summary>
            ///     The right child of this node.
            /// </summary>
            IBinaryTreeNode<T> IBinaryTreeNode<T>.Right
            {
                get { return Right; }
            }

            /// <summary>
            ///     Determines the in-order successor of this node, or <c>null</c> if no ordered successor exists.
            /// </summary>
            /// <returns>The successor in ascending order.</returns>
            public IBinaryTreeNode<T> Successor()
            {
                // Without a right subtree, the walk climbs until it arrives from a left child, and
                // that parent is the next value. Reaching the root from the right means this node
                // holds the maximum, so null is returned.
                if (Right == null)
                {
                    IBinaryTreeNode<T> current = this;
                    IBinaryTreeNode<T> parent = Parent;

                    while (parent != null)
                    {
                        if (parent.Left == current)
                        {
                            return parent;
                        }

                        current = parent;
                        parent = current.Parent;
                    }
                }
                else
                {
                    // With a right subtree, the successor is its leftmost node.
                    IBinaryTreeNode<T> node = Right;

                    while (node.Left != null)
                    {
                        node = node.Left;
                    }

                    return node;
                }

                return null;
            }

            /// <summary>
            ///     Determines the in-order predecessor of this node, or <c>null</c> if no ordered predecessor exists.
            /// </summary>
            /// <returns>The predecessor in ascending order.</returns>
            public IBinaryTreeNode<T> Predecessor()
            {
                // This mirrors Successor. It climbs until arriving from a right child, or descends
                // to the rightmost node of the left subtree. The minimum returns null.
                if (Left == null)
                {
                    IBinaryTreeNode<T> current = this;
                    IBinaryTreeNode<T> parent = Parent;

                    while (parent != null)
                    {
                        if (parent.Right == current)
                        {
                            return parent;
                        }

                        current = parent;
                        parent = current.Parent;
                    }
                }
                else
                {
                    IBinaryTreeNode<T> node = Left;

                    while (node.Right != null)
                    {
                        node = node.Right;
                    }

                    return node;
                }

                return null;
            }
        }
    }
}
