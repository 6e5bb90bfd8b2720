using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// A frequency of a press release table, known by its id and name.
    /// </summary>
    [Serializable()]
    public class TableFrequency
    {
        /// <summary>
        /// The frequency name.
        /// </summary>
        public string name;

        /// <summary>
        /// The frequency ID.
        /// </summary>
        public int id;

        /// <summary>
        /// Default TableFrequency constructor, used by XML serialization.
        /// </summary>
        public TableFrequency()
        {
        }

        /// <summary>
        /// Generic TableFrequency constructor.
        /// </summary>
        /// <param name="name">The frequency name.</param>
        /// <param name="id">The frequency ID.</param>
        public TableFrequency(string name, int id)
        {
            // XmlSerializer writes and reads only public fields and properties, so these must stay
            // public and writable for a table to round trip.
            this.name = name;
            this.id = id;
        }
    }
}
