/*
 * Visitor for ink object nodes that only writes each visited node's runtime type name to the debug
 * output.
 */
namespace PowerPointReaderLibrary.InkObjects
{
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using System.Diagnostics;

  /// <summary>
  /// Visitor for ink object nodes.
  /// </summary>
  public class InkObjectVisitor : INodeVisitor<InkObjectBase>
  {

    public void Visit(InkObjectBase n)
    {
      Debug.WriteLine("Node visited: {0}", n.GetType().Name);
    }
  }
}
