using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// The mnemonic data of a table for one version and frequency.
    /// </summary>
    [Serializable()]
    public class MnemonicData
    {
    }
}
