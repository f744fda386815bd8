// Zastępnik (stand-in) biblioteki pocztowej producenta (KMail): typ zawartości załącznika.
namespace KMail
{
    public class AttachType
    {
        public string ContentType { get; set; } = "application/octet-stream";
    }
}
