// Zastępnik (stand-in) biblioteki pocztowej producenta (Kmail.SMTP): wysyła pocztę przez System.Net.Mail.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace Kmail.SMTP
{
    public class Mailer
    {
        public enum MailFormat { Text }

        public List<SmtpAttachment> Attachments { get; } = new List<SmtpAttachment>();

        /// <summary>Sends the message with the attachments; false when sending fails.</summary>
        public bool SendMail(string from, string to, string subject, string body, MailFormat format,
                             string smtpUser, string smtpPassword, string smtpHost, int port)
        {
            try
            {
                using (MailMessage wiadomosc = new MailMessage(from, to, subject, body))
                using (SmtpClient klient = new SmtpClient(smtpHost, port))
                {
                    wiadomosc.IsBodyHtml = false;
                    foreach (SmtpAttachment a in Attachments)
                        wiadomosc.Attachments.Add(string.IsNullOrEmpty(a.ContentType)
                            ? new Attachment(a.FileName)
                            : new Attachment(a.FileName, a.ContentType));
                    klient.Credentials = new NetworkCredential(smtpUser, smtpPassword);
                    klient.EnableSsl = port == 587;
                    klient.Send(wiadomosc);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
