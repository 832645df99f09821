namespace PowerPointReaderLibrary
{
    /// <summary>
    /// Holds a root node created through the new() constraint, so the tree is never without a root
    /// after construction.
    /// </summary>
    public class Tree<T> where T : PowerPointReaderLibrary.InkObjects.InkObjectBase, new()
    {
        public T Root { get; set; }
        public string Name { get; set; }

        public Tree() { Root = new T(); }

        public void VisitAllNodes(INodeVisitor<T> visitor) { Visit(Root, visitor); }

        /// <summary>
        /// Visits the given node, then each of its children and their descendants in turn.
        /// </summary>
        private void Visit(T node, INodeVisitor<T> visitor)
        {
            visitor.Visit(node);
            if (node.HasChildren())
            {
                foreach (var n in node.Children)
                {
                    // The cast throws if a child is not of type T.
                    T t = (T)n;
                    Visit(t, visitor);
                }
            }
        }
    }
}
