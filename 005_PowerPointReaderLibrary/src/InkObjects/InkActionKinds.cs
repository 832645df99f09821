namespace PowerPointReaderLibrary.InkObjects
{
  /// <summary>
  /// When an action runs; the key of InkObjectBase.Actions.
  /// </summary>
  public enum ActionVerb
  {
    None,
    OnClick
  }

  /// <summary>
  /// What an action does: follow a hyperlink or play a sound.
  /// </summary>
  public enum ActionType
  {
    None,
    Hyperlink,
    Audio
  }

  /// <summary>
  /// The page moves a hyperlink action can make. Declared here, because the ink object files
  /// import System inside this namespace, where System.Action would otherwise win.
  /// </summary>
  public enum Action
  {
    None,
    PageNext,
    PagePrevious,
    PageFirst,
    PageLast
  }
}
