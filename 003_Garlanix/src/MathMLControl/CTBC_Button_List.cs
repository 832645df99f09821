/*
 * Keeps CTBC_Button objects in insertion order, added with Add and read back by index.
 */
using System;
using System.Windows.Forms;

namespace MathMLControl
{
	internal class CTBC_Button_List: System.Collections.CollectionBase
	{
		/// <summary>
		/// An index outside 0 to Count minus 1 throws ArgumentOutOfRangeException.
		/// </summary>
		public CTBC_Button this [ Int32 Index ]
		{
			get
			{ return( ( CTBC_Button ) List[ Index ] ); }
		}

		public void Add( CTBC_Button Button )
		{
			List.Add( Button );
		}
	}
}
