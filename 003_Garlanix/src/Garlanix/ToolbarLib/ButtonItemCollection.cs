using System;
using System.Collections;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// The buttons of a toolbar, in layout order.
	/// </summary>
	internal class ButtonItemCollection : CollectionBase
	{
		public ButtonItem this[int index]
		{
			get { return (ButtonItem)List[index]; }
		}

		/// <summary>
		/// Returns null when no button has that name.
		/// </summary>
		public ButtonItem this[string name]
		{
			get
			{
				foreach(ButtonItem button in List)
				{
					if(button.Name == name)
						return button;
				}
				return null;
			}
		}

		public int Add(ButtonItem button)
		{
			return List.Add(button);
		}

		public void Remove(ButtonItem button)
		{
			List.Remove(button);
		}

		public bool Contains(ButtonItem button)
		{
			return List.Contains(button);
		}

		/// <summary>
		/// Swaps the button with its neighbour delta places away. Returns false when that place is
		/// outside the collection.
		/// </summary>
		public bool Move(ButtonItem button, int delta)
		{
			int index = List.IndexOf(button);
			int newIndex = index + delta;
			if(index < 0 || newIndex < 0 || newIndex >= List.Count)
				return false;
			List[index] = List[newIndex];
			List[newIndex] = button;
			return true;
		}
	}
}
