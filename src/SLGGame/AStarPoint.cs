/*
 * Node for A* grid search: position, costs G and H, F as their sum, and the parent node.
 */
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class AStarPoint
	{
		public int x;
		public int y;
		public int F { get { return this.G + this.H; } }
		public int G;
		public int H;
		public AStarPoint father;
	}
}
