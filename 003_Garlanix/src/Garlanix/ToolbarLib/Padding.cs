using System;

namespace Garlanix.ToolbarLib
{
	/// <summary>
	/// Space in pixels around a button's image, one value per side.
	/// </summary>
	internal class Padding
	{
		private int m_Left = 0;
		private int m_Top = 0;
		private int m_Right = 0;
		private int m_Bottom = 0;

		public Padding()
		{
		}

		public Padding(int left, int top, int right, int bottom)
		{
			m_Left = left;
			m_Top = top;
			m_Right = right;
			m_Bottom = bottom;
		}

		public int Left
		{
			get { return m_Left; }
		}

		public int Top
		{
			get { return m_Top; }
		}

		public int Right
		{
			get { return m_Right; }
		}

		public int Bottom
		{
			get { return m_Bottom; }
		}
	}
}
