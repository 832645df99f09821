using System;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Tracks the one drop-down panel of a toolbar container that is open, and closes it.
	/// </summary>
	internal class DropDownHandler
	{
		private ToolBar m_ToolBar;
		private ButtonItem m_DropDownButton;
		private ButtonItem m_PreviousDropDownButton = null;
		private DropDownContainer m_DropDownContainer;
		private bool m_IsActive;

		public DropDownHandler(ToolBar toolbar, ButtonItem button, DropDownContainer container)
		{
			m_ToolBar = toolbar;
			m_DropDownButton = button;
			m_DropDownContainer = container;
			m_DropDownContainer.DropDownHandler = this;
			m_IsActive = true;
		}

		public bool IsActive
		{
			get { return m_IsActive; }
		}

		public ButtonItem DropDownButton
		{
			get { return m_DropDownButton; }
		}

		public ButtonItem PreviousDropDownButton
		{
			get { return m_PreviousDropDownButton; }
		}

		/// <summary>
		/// Closes the panel, hands the hosted control back and lets the button open again.
		/// </summary>
		public void Clear()
		{
			if(!m_IsActive)
				return;
			m_IsActive = false;
			m_DropDownContainer.Clear();
			m_DropDownContainer.DetachHostedControl();
			m_DropDownContainer.Dispose();
			if(m_DropDownButton is DropDownButton)
				((DropDownButton)m_DropDownButton).HideDropDown();
			else if(m_DropDownButton is ColorPickerButton)
				((ColorPickerButton)m_DropDownButton).HideDropDown();
			m_PreviousDropDownButton = m_DropDownButton;
			m_DropDownButton = null;
			m_ToolBar.ToolBarContainer.ToolTipProvider.Active = true;
		}
	}
}
