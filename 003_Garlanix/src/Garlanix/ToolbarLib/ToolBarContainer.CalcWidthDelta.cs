namespace Garlanix.ToolbarLib
{
	internal partial class ToolBarContainer
	{
		/// <summary>
		/// Shares overTheEdge pixels over the toolbars of a row in proportion to the room each can
		/// give up (freeWidth). No slice exceeds its toolbar's free width, and the slices add up to
		/// overTheEdge or to all the free width, whichever is less. For example, free widths 30 and
		/// 10 with 20 pixels over the edge give 15 and 5.
		/// </summary>
		private int[] CalcWidthDelta(int[] freeWidth, int overTheEdge)
		{
			int[] slices = new int[freeWidth.Length];
			int totalFree = 0;
			for(int i = 0; i < freeWidth.Length; i++)
				totalFree += System.Math.Max(0, freeWidth[i]);
			int toShare = System.Math.Min(overTheEdge, totalFree);
			if(toShare <= 0)
				return slices;
			int shared = 0;
			for(int i = 0; i < freeWidth.Length; i++)
			{
				slices[i] = (int)((long)System.Math.Max(0, freeWidth[i]) * toShare / totalFree);
				shared += slices[i];
			}
			// Rounding down leaves a few pixels; they go to the toolbars that still have room.
			for(int i = 0; i < freeWidth.Length && shared < toShare; i++)
			{
				int more = System.Math.Min(freeWidth[i] - slices[i], toShare - shared);
				if(more > 0)
				{
					slices[i] += more;
					shared += more;
				}
			}
			return slices;
		}
	}
}
