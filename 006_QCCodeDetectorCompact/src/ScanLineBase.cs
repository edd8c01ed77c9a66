using System.Collections.Generic;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// A run from column int_0 to int_1 on row int_2, the last row an arc was seen on. Equal runs
	/// overlap, so LinkedList.Find returns the arc a new run continues.
	/// </summary>
	internal class ScanLineBase
	{
		public int int_0;
		public int int_1;
		public int int_2;
		public int LastRow
		{
			get
			{
				return this.int_2;
			}
		}
		public ScanLineBase(int start, int end, int row)
		{
			this.int_0 = start;
			this.int_1 = end;
			this.int_2 = row;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Runs are equal when their column ranges share at least one pixel; the rows are not
		/// compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			ScanLineBase other = obj as ScanLineBase;
			if (other == null)
			{
				return false;
			}
			return other.int_0 <= this.int_1 && this.int_0 <= other.int_1;
		}
		/// <summary>
		/// Removes the arcs that were not continued on the given row and returns them in list
		/// order. Nodes are unlinked directly, so an overlapping live arc is never removed instead.
		/// </summary>
		public static LinkedList<ScanLineBase> TakeFinished(LinkedList<ScanLineBase> arcs, int row)
		{
			LinkedList<ScanLineBase> finished = new LinkedList<ScanLineBase>();
			LinkedListNode<ScanLineBase> node = arcs.First;
			while (node != null)
			{
				LinkedListNode<ScanLineBase> next = node.Next;
				if (node.Value.LastRow < row)
				{
					arcs.Remove(node);
					finished.AddLast(node.Value);
				}
				node = next;
			}
			return finished;
		}
	}
}
