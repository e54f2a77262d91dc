/*
 * Records where a MIME part sits in a store as an offset and a size, both set once at
 * construction.
 */
namespace Enterprise.Scanning.Common.Mime
{
    using System;

    [Serializable]
    public class StoredMimePartModel
    {
        public StoredMimePartModel(long offsetInStore, long sizeInStore)
        {
            OffsetInStore = offsetInStore;
            SizeInStore = sizeInStore;
        }
        public long OffsetInStore { get; }
        public long SizeInStore { get; }
    }
}
