/*
 * Holds the bucket size option for a geoHaystack index, where -1 marks it unset. HasBucketSize is
 * true for any value above -1, so 0 counts as set.
 */
namespace SolbeDex.MongoDB.Common
{
    public class TableEditorGeoHaystackIndexOptions
    {
        public TableEditorGeoHaystackIndexOptions()
        {
            BucketSize = -1;
        }

        public double BucketSize { get; set; }

        public bool HasBucketSize => BucketSize > -1;
    }
}
