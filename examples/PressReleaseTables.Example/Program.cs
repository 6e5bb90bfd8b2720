/*
 * Two versions (ids 1 and 2) and one frequency (id 3) are added, so the label, mnemonic and
 * footnote entries below refer to ids that exist. The printed line looks up names and counts on
 * the read-back table, not on the original.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ZALVINOR.PressReleaseTables.Example
{
    /// <summary>
    /// Builds a Table, writes it as XML to standard output, reads that XML back
    /// and prints one line of what it found.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Table table = new Table("example", 1, "Gross Domestic Product");
            table.addVersion("Advance", 1);
            table.addVersion("Second", 2);
            table.addFrequency("Quarterly", 3);
            table.Labels.Add(new Label { Id = 1 });
            // The mnemonic entry is keyed by version 1 and frequency 3, and the footnote by
            // version 1 alone.
            table.addMnemonicData(1, 3, new MnemonicData());
            table.addFootnoteData(1, new FootnoteData());

            XmlSerializer serializer = new XmlSerializer(typeof(Table));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, table);
            Console.WriteLine(writer.ToString());

            // The same serializer reads back the exact string it wrote, so the summary line shows
            // only what survived the XML round trip.
            Table read = (Table)serializer.Deserialize(new StringReader(writer.ToString()));
            Console.WriteLine("Read back \"{0}\": versions {1} and {2}, frequency {3}; {4} label(s), {5} mnemonic(s), {6} footnote(s).",
                read.TableName, read.getVersionName(1), read.getVersionName(2), read.getFrequencyName(3),
                read.Labels.Count, read.Mnemonics.Count, read.Footnotes.Count);
        }
    }
}
