using System;

namespace ZALVINOR.PressReleaseTables
{
    /// <summary>
    /// An association of a label with a mnemonic; named only in the Table's XmlInclude.
    /// </summary>
    [Serializable()]
    public class LabelMnemonicAssociation
    {
    }
}
