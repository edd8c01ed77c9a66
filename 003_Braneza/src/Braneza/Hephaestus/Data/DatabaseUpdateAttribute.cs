/*
 * Attribute carrying an integer update version fixed at construction.
 */
namespace Braneza.Hephaestus.Data
{
    using System;

    public class DatabaseUpdateAttribute : Attribute
    {
        int version;
        public DatabaseUpdateAttribute(int version)
        {
            this.Version = version;
        }

        public int Version
        {
            get { return this.version; }
            // Setter is private, so only the constructor assigns it.
            private set { this.version = value; }
        }
    }

}
