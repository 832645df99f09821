/*
 * Declares the delegate types for the MathML control's events. Each delegate takes the sender and
 * an event-args object: a dedicated MC_ args class for most events, and plain EventArgs for the
 * editor gaining focus.
 */
using System;

namespace MathMLControl
{
	#region Delegates
	public delegate void MC_EventHandler_OnValidationError(object sender, MC_ValidationErrorEventArgs e);
	public delegate void MC_EventHandler_OnCaretChanged(object sender, MC_CaretChangedEventArgs e);
	public delegate void MC_EventHandler_OnContextMenu(object sender, MC_ContextMenuEventArgs e);
	public delegate void MC_EventHandler_OnDragDrop(object sender, MC_DragDropEventArgs e);
	public delegate void MC_EventHandler_OnScroll(object sender, MC_ScrollEventArgs e);
	public delegate void MC_EventHandler_OnCanUndoChanged(object sender, MC_CanUndoChangedEventArgs e);
	public delegate void MC_EventHandler_OnCanRedoChanged(object sender, MC_CanRedoChangedEventArgs e);
	public delegate void MC_EventHandler_OnFileNameChanged(object sender, MC_FileNameChangedEventArgs e);
	public delegate void MC_EventHandler_OnEditorGotFocus(object sender, EventArgs e);
	public delegate void MC_EventHandler_OnSelectionChanged(object sender, MC_SelectionChangedEventArgs e);
	#endregion
}
