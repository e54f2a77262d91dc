/*
 * Extends a stored MIME part location with the attachment's name and content type, both kept
 * exactly as passed. It is serializable like its base.
 */
namespace Enterprise.Scanning.Common.Mime
{
    using System;

    [Serializable]
    public class StoredAttachmentMimePartModel : StoredMimePartModel
    {
        public StoredAttachmentMimePartModel(
            long offsetInStore,
            long sizeInStore,
            string attachmentName,
            string contentType) : base(offsetInStore, sizeInStore)
        {
            AttachmentName = attachmentName;
            ContentType = contentType;
        }

        public string ContentType { get; }

        public string AttachmentName { get; }
    }
}
