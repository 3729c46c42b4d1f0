/*
 * Describes one index of a collection as a table editor edits it. The constructor fills every
 * field with a non-null default and version 1. It also creates its own text, geoHaystack and 2d
 * option objects, so callers only change their fields.
 */
using System;

namespace SolbeDex.MongoDB.Common
{
    public class TableEditorIndex
    {
        /// <summary>
        /// The flag is fixed here because IsCreatingNow has no setter.
        /// </summary>
        public TableEditorIndex(bool isCreatingNow)
        {
            IsCreatingNow = isCreatingNow;
            Name = string.Empty;
            Version = 1;
            Keys = string.Empty;
            IndexType = string.Empty;
            TextOptions = new TableEditorIndexTextOptions();
            GeoHaystackOptions = new TableEditorGeoHaystackIndexOptions();
            TwoDIndexOptions = new TableEditorTwoDIndexOptions();
            IndexError = string.Empty;
            IsTTL = false;
            ExpireAfterSeconds = 0;
        }

        public string Name { get; set; }

        public bool Unique { get; set; }

        public int Version { get; set; }

        public bool Sparse { get; set; }

        public string Keys { get; set; }

        public string IndexType { get; set; }

        public bool IsCreatingNow { get; }

        /// <summary>
        /// Has no default set here, so it starts at 0.
        /// </summary>
        public int CreationProgress { get; set; }

        public string IndexError { get; set; }

        public TableEditorIndexTextOptions TextOptions { get; private set; }

        public TableEditorGeoHaystackIndexOptions GeoHaystackOptions { get; private set; }

        public TableEditorTwoDIndexOptions TwoDIndexOptions { get; private set; }

        public bool IsTTL { get; set; }

        /// <summary>
        /// Starts at 0, with IsTTL false; the constructor does not link the two values.
        /// </summary>
        public int ExpireAfterSeconds { get; set; }
    }
}
