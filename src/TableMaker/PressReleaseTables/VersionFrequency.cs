using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// The key of a table's mnemonic data: a version ID and a frequency ID.
    /// Two keys of the same version and frequency are equal.
    /// </summary>
    [Serializable()]
    public class VersionFrequency
    {
        /// <summary>
        /// The version ID.
        /// </summary>
        public int version;

        /// <summary>
        /// The frequency ID.
        /// </summary>
        public int frequency;

        /// <summary>
        /// Default VersionFrequency constructor, used by XML serialization.
        /// </summary>
        public VersionFrequency()
        {
        }

        /// <summary>
        /// Generic VersionFrequency constructor.
        /// </summary>
        /// <param name="version">The version ID.</param>
        /// <param name="frequency">The frequency ID.</param>
        public VersionFrequency(int version, int frequency)
        {
            this.version = version;
            this.frequency = frequency;
        }

        /// <summary>
        /// Two keys are equal when both their version and frequency are.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for null or any other type, so those compare unequal instead
            // of throwing.
            VersionFrequency other = obj as VersionFrequency;
            return other != null && other.version == version && other.frequency == frequency;
        }

        /// <summary>
        /// Equal keys hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // This must combine the same two fields Equals compares, or equal keys would miss each
            // other in a hash lookup. Changing either field after a key is stored loses that
            // entry.
            return HashCode.Combine(version, frequency);
        }
    }
}
