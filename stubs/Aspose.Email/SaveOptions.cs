// Stand-in for Aspose.Email.SaveOptions / MailMessageSaveType: picks the format MapiMessage.Save writes
// (Outlook MSG or RFC 822 EML; EMLX is written as EML).
namespace Aspose.Email
{
    public class SaveOptions
    {
        internal bool Eml;

        public static SaveOptions DefaultEml { get { return new SaveOptions { Eml = true }; } }
        public static SaveOptions DefaultMsgUnicode { get { return new SaveOptions(); } }

        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType) { return DefaultEml; }
    }

    public sealed class MailMessageSaveType
    {
        public static MailMessageSaveType EmlxFormat { get; } = new MailMessageSaveType();
    }
}
