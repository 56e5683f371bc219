/*
 * Wraps a dotted address string and orders addresses numerically, octet by octet. The string is
 * parsed lazily into an integer array, which stays cached until IP is set again.
 */
using System;

namespace Norravo.DRANENEX.Shared.Entities
{
    public class IPAddress : IComparable
    {
        private String ip;
        private Int32[] octets;
        /// <summary>
        /// Parses on first read. A null IP gives an empty array, and an octet that fails to parse
        /// stays 0, so "10.x.0.1" yields 10, 0, 0, 1.
        /// </summary>
        private Int32[] Octets
        {
            get
            {
                if (this.octets == null)
                {
                    String[] octetStrings = null;
                    if (this.IP == null)
                        octetStrings = new String[0];
                    else
                        octetStrings = this.IP.Split('.');

                    this.octets = new Int32[octetStrings.Length];
                    for (Int32 i = 0; i < octetStrings.Length; ++i)
                    {
                        Int32.TryParse(octetStrings[i], out this.octets[i]);
                    }
                }
                
                return this.octets;
            }
        }

        public String IP
        { 
            get
            {
                return this.ip;
            }
            set 
            { 
                this.ip = value;
                // Clearing the cache makes the next Octets read parse the new string.
                this.octets = null;
            }
        }

        public IPAddress()
        {
            this.IP = "0.0.0.0";
        }
        public IPAddress(String ip)
            : this()
        {
            this.IP = ip;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            IPAddress ip = obj as IPAddress;

            // A null or non-IPAddress argument throws ArgumentException.
            if (!(obj is IPAddress))
                throw new ArgumentException();

            Int32[] oct1 = this.Octets;
            Int32[] oct2 = ip.Octets;

            if (oct1.Length < oct2.Length)
                return -1;
            else if (oct1.Length > oct2.Length)
                return 1;

            for (Int32 i = 0; i < oct1.Length; ++i)
            {
                if (oct1[i] != oct2[i])
                    return oct1[i] - oct2[i];
            }

            return 0;
        }

        #endregion
    }
}
