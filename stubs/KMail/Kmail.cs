// Zastępnik (stand-in) biblioteki pocztowej producenta (Kmail): załączniki wiadomości.
namespace Kmail
{
    public enum AttachmentLocation { FileName }

    public class SmtpAttachment
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public AttachmentLocation Location { get; set; }
    }
}
