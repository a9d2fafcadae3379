/*
 * Maps each ledger account to a Currency amount in a serializable wrapper around a dictionary;
 * callers read, write and test accounts by key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Entrepreneur.World
{
    /// <summary>
    /// General ledger accounts: one row each of the business plan and the accounting journal.
    /// </summary>
    public enum GL
    {
        Salary, Office, SoftwareDelivery, Bank, Other
    }

    [Serializable()]
    public class GLCollection
    {
        private Dictionary<GL, Currency> list = new Dictionary<GL, Currency>();

        public Currency this[GL index]
        {
            get
            {
                // An account that was never assigned throws KeyNotFoundException here, so test
                // with ContainsKey first; the setter adds or overwrites.
                return list[index]; 
            }
            set
            {
                list[index]=value;
            }
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        public bool ContainsKey(GL key)
        {
            return list.ContainsKey(key);
        }
    }
}
