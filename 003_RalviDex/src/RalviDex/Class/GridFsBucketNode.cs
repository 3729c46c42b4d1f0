/*
 * Tree node for a GridFS bucket, built from a GridFsBucketInfo that supplies its title and also
 * serves as its script object. Its context menu depends on IsOpen, which looks up the bucket's
 * files and chunks collection names in the owning database's collection list. The bucket icon is
 * loaded once and shared by every instance.
 */
using System;
using System.Drawing;
namespace RalviDex.Class
{
    internal class GridFsBucketNode : DatabaseScopedNode, ISession2, IItem, IBindable2
    {
        private GridFsBucketInfo session;
        private static Bitmap iconBitmap;
        internal GridFsBucketNode(GridFsBucketInfo properties, IMongoRepository repository) : base("gridfsbucket", repository)
        {
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }
            this.SetSession(properties);
        }
        /// <summary>
        /// True only when neither the files collection nor the chunks collection is found by name;
        /// if either one exists the result is false.
        /// </summary>
        public bool IsOpen()
        {
            return this.GetDatabase.Collections.FindByName(this.Session().GetFilesCollectionName()) == null && this.GetDatabase.Collections.FindByName(this.Session().GetChunksCollectionName()) == null;
        }
        public GridFsBucketInfo Session()
        {
            return this.session;
        }
        private void SetSession(GridFsBucketInfo session)
        {
            this.session = session;
        }
        public override string Title
        {
            get
            {
                return this.Session().GetName();
            }
        }
        public override Image Icon
        {
            get
            {
                // The static cache means the resource is fetched on first use and reused by all
                // bucket nodes afterwards.
                if (GridFsBucketNode.iconBitmap == null)
                {
                    GridFsBucketNode.iconBitmap = ResourceImages.GetGridFsIcon();
                }
                return GridFsBucketNode.iconBitmap;
            }
        }
        public override EntityBase GetScriptObject()
        {
            return this.Session();
        }
        protected override ItemCollection3 GetItems()
        {
            ItemCollection3 items = new ItemCollection3();
            items.Add(new CollapseItem
            {
                BeginGroup = true
            });
            // The delete action is offered only when IsOpen is false, that is when at least one of
            // the bucket's two collections is present.
            if (!this.IsOpen())
            {
                items.Add(new DeleteGridFsBucketAction(this.Title));
            }
            items.Add(new DisconnectCommand
            {
                BeginGroup = true
            });
            items.Add(new RefreshCommand());
            items.Add(new ExpandFeature
            {
                BeginGroup = true
            });
            items.Add(new EditItem
            {
                BeginGroup = true,
                IsDefault = true
            });
            items.Add(new ListCommand());
            items.Add(new ExportCommand());
            return items;
        }
    }
}
