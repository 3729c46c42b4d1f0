/*
 * Leaf tree node for an index, titled by the IndexModel's name, with an empty context menu and a
 * lazily cached icon shared by all index nodes.
 */
using System;
using System.Drawing;
namespace RalviDex.Class
{
    internal class IndexNode : ExplorerNode, IItem, IOwnedNode
    {
        private readonly IndexModel properties;
        private static Bitmap iconBitmap;
        internal IndexNode(IndexModel properties) : base("index")
        {
            // A null model is rejected at once, since Title reads it on every access.
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }
            this.properties = properties;
        }
        public override string Title
        {
            get
            {
                return this.GetProperties().Name();
            }
        }
        public override Image Icon
        {
            get
            {
                if (IndexNode.iconBitmap == null)
                {
                    IndexNode.iconBitmap = ResourceImages.GetTableIndexIcon();
                }
                return IndexNode.iconBitmap;
            }
        }
        protected override ItemCollection3 GetItems()
        {
            // No commands apply to an index, so a new empty collection is returned on each call.
            return new ItemCollection3();
        }
        public override bool IsLoaded
        {
            get
            {
                // Only an index named exactly "_id_" reports as loaded; every other name,
                // including an empty one, yields false.
                return this.Title != string.Empty && this.Title == "_id_";
            }
        }
        /// <summary>
        /// An index has no entity to script, as with the folder nodes.
        /// </summary>
        public override EntityBase GetScriptObject()
        {
            return null;
        }
        public IndexModel GetProperties()
        {
            return this.properties;
        }
    }
}
