/*
 * Holds one record as a mutable data object: five strings and an integer, each behind a plain
 * get/set property with no checks, plus a public list of string and timestamp pairs.
 */
using System;
using System.Collections.Generic;

namespace CommService
{
    public class FormSend
    {
        private string sendNo;
        private string productName;
        private string dealerName;
        private int sendCount;
        /// <summary>
        /// Starts as an empty list at construction, so callers can add pairs without a null check.
        /// Because it is a public field, the list itself can also be replaced, even with null.
        /// Nothing checks for duplicate pairs.
        /// </summary>
        public List<KeyValuePair<string , DateTime>> ScanInfo = new List<KeyValuePair<string, DateTime>>();
        private string delete;
        private string hideDeatil;
        private string hideProductId;
        private string hideDealId;

        /// <summary>
        /// Each string property here stays null until it is set, and its setter stores null or
        /// empty values unchanged.
        /// </summary>
        public string SendNo
        {
            get
            {
                return this.sendNo;
            }
            set
            {
                this.sendNo = value;
            }
        }

        public string ProductName
        {
            get
            {
                return this.productName;
            }
            set
            {
                this.productName = value;
            }
        }

        public string DealerName
        {
            get
            {
                return this.dealerName;
            }
            set
            {
                this.dealerName = value;
            }
        }

        /// <summary>
        /// Stored as given with no range check, so zero or negative values are kept. Nothing ties
        /// it to the number of entries in ScanInfo.
        /// </summary>
        public int SendCount
        {
            get
            {
                return this.sendCount;
            }
            set
            {
                this.sendCount = value;
            }
        }

        public string Delete
        {
            get
            {
                return this.delete;
            }
            set
            {
                this.delete = value;
            }
        }

        public string HideDeatil
        {
            get
            {
                return this.hideDeatil;
            }
            set
            {
                this.hideDeatil = value;
            }
        }

        public string HideProductId
        {
            get
            {
                return this.hideProductId;
            }
            set
            {
                this.hideProductId = value;
            }
        }

        public string HideDealId
        {
            get
            {
                return this.hideDealId;
            }
            set
            {
                this.hideDealId = value;
            }
        }
    }
}
