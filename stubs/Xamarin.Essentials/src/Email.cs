// Stand-in for Xamarin.Essentials.Email: a composed e-mail is handed to the host to show, not sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            HostOutbox.Show("E-mail \"" + message.Subject + "\" with " +
                string.Join(", ", message.Attachments.Select(a => a.FullPath)));
            // Never fails here; Essentials throws FeatureNotSupportedException without e-mail
            // support.
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public class EmailAttachment
    {
        public EmailAttachment(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
