using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// A version of a press release table, known by its id and name.
    /// </summary>
    [Serializable()]
    public class TableVersion
    {
        /// <summary>
        /// The version name.
        /// </summary>
        public string name;

        /// <summary>
        /// The version ID.
        /// </summary>
        public int id;

        /// <summary>
        /// Default TableVersion constructor, used by XML serialization.
        /// </summary>
        public TableVersion()
        {
        }

        /// <summary>
        /// Generic TableVersion constructor.
        /// </summary>
        /// <param name="name">The version name.</param>
        /// <param name="id">The version ID.</param>
        public TableVersion(string name, int id)
        {
            // XmlSerializer writes and reads only public fields and properties, so these must stay
            // public and writable for a table to round trip.
            this.name = name;
            this.id = id;
        }
    }
}
