/*
 * Keeps the player's mail folders and turns named templates into incoming mails. The static
 * constructor loads the template document once and calls Clear, which builds a fresh Inbox and
 * Outbox and lists both in Folders, so any later Clear call discards every mail. ReceiveMail and
 * ReceiveEventMail put each new mail at the top of the Inbox, which HasPriorityUnreadMail and
 * HasUnansweredMail then scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Entrepreneur.World
{
    /// <summary>
    /// A folder of mails, the newest first
    /// </summary>
    [Serializable()]
    public class MailFolder
    {
        public string Name;
        public List<Mail> Mails = new List<Mail>();

        public MailFolder(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The count is worked out on each read by a pass over all mails and is not stored.
        /// </summary>
        public int UnreadMails
        {
            get
            {
                int count = 0;
                foreach (Mail mail in Mails)
                {
                    if (mail.Unread) count++;
                }
                return count;
            }
        }
    }

    [Serializable()]
    public class MailFolderList : List<MailFolder>
    {
    }

    /// <summary>
    /// The player's mailbox; the mails are built from the templates of Data\Mails.xml
    /// </summary>
    public static class MailBox
    {
        public static MailFolderList Folders;
        public static MailFolder Inbox;
        public static MailFolder Outbox;
        private static XmlDocument docMails;

        static MailBox()
        {
            docMails = new XmlDocument();
            // This runs on first use of MailBox; a document with no child nodes is treated as a
            // missing file and fails the type's initialization.
            docMails.Load(Config.PATH + "\\Data\\Mails.xml");
            if (!docMails.HasChildNodes)
                throw new FileNotFoundException("Data\\Mails.xml not found");
            Clear();
        }

        public static void Clear()
        {
            Inbox = new MailFolder("Inbox");
            Outbox = new MailFolder("Outbox");
            Folders = new MailFolderList();
            Folders.Add(Inbox);
            Folders.Add(Outbox);
        }

        public static void ReceiveMail(string template, params string[] args)
        {
            ReceiveEventMail(template, ReplyType.None, null, args);
        }

        public static void ReceiveEventMail(string template, ReplyType reply, object replyObject, params string[] args)
        {
            foreach (XmlNode node in docMails.GetElementsByTagName("mail"))
            {
                // Only the first mail element whose name attribute equals the template is used;
                // with no match the method returns without adding a mail.
                if (node.Attributes["name"].Value != template) continue;

                Mail mail = new Mail();
                mail.Incoming = true;
                mail.Unread = true;
                mail.Date = Game.Today;
                // The arguments fill {0}, {1} and so on in the sender, subject and content alike;
                // a placeholder beyond the given arguments makes String.Format throw.
                mail.Address = String.Format(node["from"].InnerText.Trim(), args);
                mail.Subject = String.Format(node["subject"].InnerText.Trim(), args);
                mail.Content = String.Format(node["content"].InnerText.Trim(), args);
                // Priority is set only by a priority attribute whose value is "1".
                mail.Priority = node.Attributes["priority"] != null && node.Attributes["priority"].Value == "1";
                mail.Reply = reply;
                mail.ReplyObject = replyObject;
                Inbox.Mails.Insert(0, mail);
                return;
            }
        }

        public static bool HasPriorityUnreadMail()
        {
            foreach (Mail mail in Inbox.Mails)
            {
                if (mail.Priority && mail.Unread) return true;
            }
            return false;
        }

        public static bool HasUnansweredMail()
        {
            foreach (Mail mail in Inbox.Mails)
            {
                if (mail.CanReply) return true;
            }
            return false;
        }
    }
}
