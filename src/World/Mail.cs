/*
 * Holds one message sent to or from the player. Address always names the other party, so Sender
 * and Receiver swap it with the player's name according to Incoming, and the reply state decides
 * whether reading the mail clears Unread.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable()]public class Mail
    {
        
        #region Member variables
        public string Address;
        public string Subject;
        public bool Incoming;
        public bool Priority;
        public string Content;
        public bool Unread;
        public DateTime Date;
        public ReplyType Reply;
        public object ReplyObject;
        #endregion
        #region Extended members
        public string Sender
        {
            get
            {
                if (Incoming) return Address;
                return Game.Player.Name;
            }
        }
        public string Receiver
        {
            get
            {
                if (Incoming) return Game.Player.Name;
                return Address;
            }
        }
        public bool CanReply
        {
            // A ProjectTask reply target whose Project is null cannot be answered.
            get { return Reply != ReplyType.None && Reply != ReplyType.Replied && !(ReplyObject is ProjectTask && ((ProjectTask)ReplyObject).Project == null); }
        }
        public bool Replied
        {     get { return Reply == ReplyType.Replied; }   }
        public void MarkRead()
        {
            // Priority mail that can still be replied to stays unread until it is answered.
            if (Priority && CanReply) return;
            Unread = false;
        }
        #endregion


    }//Class
}//namespace
