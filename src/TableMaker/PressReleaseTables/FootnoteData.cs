using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// The footnote data of a table for one version.
    /// </summary>
    [Serializable()]
    public class FootnoteData
    {
    }
}
