/*
 * Attachment and Inline take implicit values 0 and 1, while NotSpecified and Unknown are fixed at
 * 30 and 40.
 */
namespace zenreRio
{
    public enum ContentDisposition_enum
    {
        Attachment, Inline, NotSpecified = 30, Unknown = 40
    }
}
