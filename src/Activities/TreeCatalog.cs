/*
 * Holds a fixed set of four tree drawables with empty captions and exposes them through an indexer
 * and a count.
 */
using VallaVik;

namespace VallaVik.Activities
{
	public class TreePage
	{
		public int imageId;
		public string caption;
		public int ImageID { get { return imageId; } }
		public string Caption { get { return caption; } }
	}

	// Handles the build-in catalog for the async loader sample.
	public class TreeCatalog
	{
		/// <summary>
		/// Shared by every instance; the constructor assigns this array's reference, not a copy.
		/// </summary>
		static TreePage[] treeBuiltInCatalog = {
			new TreePage
			{
				imageId = Resource.Drawable.tree1,
				caption = ""
			},
			new TreePage
			{
				imageId = Resource.Drawable.tree2,
				caption = ""
			},
			new TreePage
			{
				imageId = Resource.Drawable.tree3,
				caption = ""
			},
			new TreePage
			{
				imageId = Resource.Drawable.tree4,
				caption = ""
			}
		};

		private TreePage[] treePages;

		public TreeCatalog()
		{
			this.treePages = TreeCatalog.treeBuiltInCatalog;
		}

		public TreePage this[int i]
		{
			// Valid indexes are 0 to NumTrees - 1 (0 to 3); any other index throws
			// IndexOutOfRangeException.
			get { return this.treePages[i]; }
		}

		public int NumTrees
		{
			get { return this.treePages.Length; }
		}
	}
}
