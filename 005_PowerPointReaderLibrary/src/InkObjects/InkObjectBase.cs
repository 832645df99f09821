namespace PowerPointReaderLibrary.InkObjects
{
  using System;
  using System.Collections.Generic;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;
  using Microsoft.Office.Interop.PowerPoint;
  using Microsoft.Office.Core;

  /// <summary>
  /// Base of the ink object tree. The lookup tables are static and shared by all instances.
  /// </summary>
  public class InkObjectBase : IXmlSerializable
  {
    public static Dictionary<Action, string> ActionStrings;
    public static Dictionary<ActionVerb, string> ActionVerbStrings;
    public static Dictionary<ActionType, string> ActionTypeStrings;
    public List<InkObjectBase> Children { get; set; }
    public Dictionary<ActionVerb, InkAction> Actions { get; set; }

    public XmlSchema GetSchema()
    {
      return (null);
    }

    /// <summary>
    /// The tables are filled by the first constructor call; static readers see null before any
    /// instance is made.
    /// </summary>
    public static void InitializeActionStrings()
    {
      ActionStrings = new Dictionary<Action, string>();

      ActionStrings[Action.None] = "None";
      ActionStrings[Action.PageNext] = @"page://next";
      ActionStrings[Action.PagePrevious] = @"page://prev";
      ActionStrings[Action.PageFirst] = @"page://first";
      ActionStrings[Action.PageLast] = @"page://last";

      ActionVerbStrings = new Dictionary<ActionVerb, string>();
      ActionVerbStrings[ActionVerb.None] = "None";
      ActionVerbStrings[ActionVerb.OnClick] = "ONCLICK";

      ActionTypeStrings = new Dictionary<ActionType, string>();
      ActionTypeStrings[ActionType.None] = "None";
      ActionTypeStrings[ActionType.Hyperlink] = "HYPERLINK";
      ActionTypeStrings[ActionType.Audio] = "AUDIO";
    }

    public virtual void ReadXml(XmlReader reader)
    {
      // No read now
    }

    public virtual void WriteXml(XmlWriter writer)
    {
    }

    public virtual bool AttachActions(ActionSettings actionSettings)
    {
      return (false);
    }

    /// <summary>
    /// Convenience method for adding a node to the list of children.
    /// </summary>
    /// <param name="child">The node to add as a child.</param>
    /// <returns>The child passed in for inline or method chaining (see next line).</returns>
    /// <example>
    /// var node = rootNode.AddChild(new SomeNode());
    /// </example>
    public InkObjectBase AddChild(InkObjectBase child)
    {
      // Null children are ignored but still returned, so chained calls must allow for null.
      if (child != null)
      {
        this.Children.Add(child);
      }
      return (child);
    }

    /// <summary>
    /// Determines whether this node has children.
    /// </summary>
    /// <returns>True if this node has children.</returns>
    public bool HasChildren()
    {
      return this.Children.Count > 0;
    }

    public InkObjectBase()
    {
      this.Children = new List<InkObjectBase>();
      this.Actions = new Dictionary<ActionVerb, InkAction>();

      if (ActionStrings == null)
      {
        InitializeActionStrings();
      }
    }
  }
}
