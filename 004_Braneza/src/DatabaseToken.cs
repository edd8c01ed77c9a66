using System;

namespace Braneza
{
    /// <summary>
    /// A record of one selection: its id, when it was made and two extra identifiers.
    /// </summary>
    class DatabaseToken
    {
        private int id;
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime selectionTime;
        private int specialIntIdentifier;
        /// <summary>
        /// Null until set.
        /// </summary>
        private string specialStrIdentifier;
 
        public int ID
        {  get { return id; }
           set { id = value; } 
        }
        public DateTime SelectionTime
        {
            get { return selectionTime; }
            set { selectionTime = value; }
        }
        public int SpecialIntIdentifier
        {
            get { return specialIntIdentifier; }
            set { specialIntIdentifier = value; }
        }
        public string SpecialStrIdentifier
        {
            get { return specialStrIdentifier; }
            set { specialStrIdentifier = value; }
        }
    }
}
