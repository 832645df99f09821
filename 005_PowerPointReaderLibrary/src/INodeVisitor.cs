namespace PowerPointReaderLibrary
{
    /// <summary>
    /// Visitor that Tree.VisitAllNodes calls once per node.
    /// </summary>
    public interface INodeVisitor<T>
    {
        void Visit(T node);
    }
}
