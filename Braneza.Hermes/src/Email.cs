using System;
using System.IO;
using System.Net.Mail;

namespace Braneza.Hermes
{
    /// <summary>
    /// Mail of the analyzer's diagnostics. The SMTP server is the one the program's configuration
    /// names (system.net/mailSettings/smtp), as SmtpClient reads it.
    /// </summary>
    public static class Email
    {
        /// <summary>
        /// Whether the text is one mail address.
        /// </summary>
        public static bool IsValidEmailAddress(string address)
        {
            try
            {
                return new MailAddress(address).Address == address;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a mail from sender (shown as account) to recipient, with a copy to carbonCopy and
        /// replies to replyTo when they are given, and the attachment under attachmentName. True
        /// once the server took it; its errors are thrown.
        /// </summary>
        public static bool SendMail(string sender, string account, string recipient, string carbonCopy, string replyTo, string subject, string body, string attachmentName, byte[] attachment)
        {
            using (MailMessage mail = new MailMessage(new MailAddress(sender, account), new MailAddress(recipient)))
            using (SmtpClient client = new SmtpClient())
            {
                if (!string.IsNullOrEmpty(carbonCopy))
                    mail.CC.Add(carbonCopy);
                if (!string.IsNullOrEmpty(replyTo))
                    mail.ReplyToList.Add(replyTo);
                mail.Subject = subject;
                mail.Body = body;
                mail.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentName));
                client.Send(mail);
                return true;
            }
        }
    }
}
