/*
 * Wraps a toolbar action as a Command named by the action's text; the Action setter changes only
 * the stored action, not the inherited Name.
 */
using System;

namespace Garlanix.Shared.UI.MathMLControl
{
	internal class MathMLControl_Command : Command
	{
		private enum_ToolbarAction m_Action;

		public MathMLControl_Command(ParamList _params, enum_ToolbarAction action) : base(action.ToString(), _params)
		{
			m_Action = action;
		}

		public MathMLControl_Command(enum_ToolbarAction action) : base(action.ToString())
		{
			m_Action = action;
		}

		public enum_ToolbarAction Action
		{
			get
			{
				return m_Action;
			}
			set
			{
				m_Action = value;
			}
		}
	}
}
