using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// A label of a press release table, known by its id.
    /// </summary>
    [Serializable()]
    public class Label
    {
        /// <summary>
        /// The label ID.
        /// </summary>
        public int Id;
    }
}
