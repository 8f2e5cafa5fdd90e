/*
 * Lists every node of a tree list lazily in depth-first pre-order, each node before its
 * descendants; null input yields nothing.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace Zenrilin.Windows.Forms.DevExpress
{
	public static class TreeListHelper
	{
		public static IEnumerable<TreeListNode> EnumerateItemsOverAll(TreeListNodes aNodes)
		{
			if (aNodes != null)
				foreach (TreeListNode aNode in aNodes)
				{
					yield return aNode;

					foreach (TreeListNode aChildNode in EnumerateItemsOverAll(aNode.Nodes))
						yield return aChildNode;
				}
		}
	}
}
