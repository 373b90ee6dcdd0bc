/*
 * Sends one plain-text message over SMTP, taking the server settings, an optional login and
 * optional attachments on each call.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Collections.Generic;

namespace bravator.Helpers
{
    /// <summary>
    /// Pairs an attachment stream with the file name shown to the recipient.
    /// </summary>
    public class EmailAttachment {
        public Stream fileData { get; set; }
        public String fileName { get; set; }

        public EmailAttachment(Stream fD, String fN) {
            fileData = fD;
            fileName = fN;
        }
    }
    
    public static class Emailer
    {
        public static void SendEmail(String to, String from, string title, String message,
            String host, int port, String username, String password,
            List<EmailAttachment> attachments = null,
            Boolean useSSL = false) {
            SmtpClient client = new SmtpClient(host, port);
            client.EnableSsl = useSSL;
            // Credentials are set only when both username and password are non-blank; otherwise
            // the client sends without setting any.
            if (username.Trim().Length > 0 && password.Trim().Length > 0) {
                client.Credentials = new NetworkCredential(username, password);
            }

            MailMessage mailMessage = new MailMessage(from, to);
            mailMessage.Body = message;
            mailMessage.Subject = title;

            // A null list means no attachments; each stream is wrapped as it is.
            if (attachments != null) {
                foreach (EmailAttachment attachment in attachments) {
                    mailMessage.Attachments.Add(new Attachment(attachment.fileData, attachment.fileName));
                }
            }

            client.Send(mailMessage);
        }
    }
}
