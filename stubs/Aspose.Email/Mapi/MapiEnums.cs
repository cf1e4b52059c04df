// Stand-in for Aspose.Email's MAPI enums: recipient type (PR_RECIPIENT_TYPE), message flags (PR_MESSAGE_FLAGS), body format.
using System;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType
    {
        MAPI_TO = 1,
        MAPI_CC = 2,
        MAPI_BCC = 3
    }

    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 1
    }

    public enum BodyContentType
    {
        Html,
        PlainText,
        Rtf
    }
}
