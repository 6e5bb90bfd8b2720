/*
 * xUnit tests check Table's lookups by id, its mnemonic data keyed by version and frequency, its
 * footnote data keyed by version, and VersionFrequency equality. They also check that an
 * XmlSerializer round trip, or copying the _wcf_ properties onto an empty table, keeps what the
 * table answers. FilledTable builds one fixed table and AssertAnswersLikeFilledTable checks the
 * answers it should give, so the two helpers must change together.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace ZALVINOR.PressReleaseTables.Tests
{
    public class TableTests
    {
        /// <summary>
        /// The mnemonic and footnote are passed in so a caller can later check by reference that
        /// they were kept. Both are stored under version 2, the mnemonic also under frequency 3.
        /// </summary>
        private static Table FilledTable(MnemonicData mnemonic, FootnoteData footnote)
        {
            Table table = new Table("project", 7, "Gross Domestic Product");
            table.FullName = "Table 1. Gross Domestic Product";
            table.DefaultVersion = 2;
            table.addVersion("Advance", 1);
            table.addVersion("Second", 2);
            table.addFrequency("Quarterly", 3);
            table.Labels.Add(new Label { Id = 5 });
            table.addMnemonicData(2, 3, mnemonic);
            table.addFootnoteData(2, footnote);
            return table;
        }

        /// <summary>
        /// Checks misses as well as hits: the swapped pair 3,2 and version 1, which has no
        /// footnote, must both give null, so lookups must match the exact key.
        /// </summary>
        private static void AssertAnswersLikeFilledTable(Table table)
        {
            Assert.Equal("Second", table.getVersionName(2));
            Assert.Equal("Quarterly", table.getFrequencyName(3));
            Assert.Equal(5, table.getLabel(5).Id);
            Assert.NotNull(table.getMnemonicData(2, 3));
            Assert.Null(table.getMnemonicData(3, 2));
            Assert.NotNull(table.getFootnoteData(2));
            Assert.Null(table.getFootnoteData(1));
        }

        [Fact]
        public void VersionsAreFoundByIdAndRemoved()
        {
            Table table = new Table();
            table.addVersion("Advance", 1);
            table.addVersion("Second", 2);
            // addVersion returns the count after adding, here 3.
            Assert.Equal(3, table.addVersion("Third", 3));

            Assert.Equal("Second", table.getVersionName(2));
            // Versions keeps the order of adding, so the third version added sits at index 2 and
            // getVersion returns that same object.
            Assert.Same(table.Versions[2], table.getVersion(3));
            Assert.Equal(2, table.removeVersion(2));
            // removeVersion returns the count left. An unknown id removes nothing and still gives
            // 2, with no exception.
            Assert.Equal(2, table.removeVersion(9));
            Assert.Null(table.getVersion(2));
            Assert.Null(table.getVersionName(9));
            Assert.Equal("Third", table.getVersionName(3));
        }

        [Fact]
        public void FrequenciesAreFoundByIdAndRemoved()
        {
            Table table = new Table();
            table.addFrequency("Annual", 1);
            // addFrequency also returns the count, here 2. Ids need not be consecutive: id 4
            // follows id 1.
            Assert.Equal(2, table.addFrequency("Quarterly", 4));

            Assert.Equal("Quarterly", table.getFrequencyName(4));
            Assert.Same(table.Frequencies[0], table.getFrequency(1));
            // Removing id 1 leaves one frequency, and the lookups below must still find id 4.
            Assert.Equal(1, table.removeFrequency(1));
            Assert.Null(table.getFrequency(1));
            Assert.Null(table.getFrequencyName(1));
            Assert.Equal("Quarterly", table.getFrequencyName(4));
        }

        [Fact]
        public void LabelsAreFoundById()
        {
            Table table = new Table();
            Label first = new Label { Id = 1 };
            Label second = new Label { Id = 2 };
            table.Labels.Add(first);
            table.Labels.Add(second);

            Assert.Same(second, table.getLabel(2));
            Assert.Same(first, table.getLabel(1));
            Assert.Null(table.getLabel(3));
        }

        [Fact]
        public void MnemonicDataIsKeyedByVersionAndFrequency()
        {
            Table table = new Table();
            MnemonicData oneTwo = new MnemonicData();
            MnemonicData twoOne = new MnemonicData();
            MnemonicData oneThree = new MnemonicData();
            table.addMnemonicData(1, 2, oneTwo);
            table.addMnemonicData(2, 1, twoOne);
            table.addMnemonicData(1, 3, oneThree);

            Assert.Same(oneTwo, table.getMnemonicData(1, 2));
            Assert.Same(twoOne, table.getMnemonicData(2, 1));
            Assert.Same(oneThree, table.getMnemonicData(1, 3));
            Assert.Null(table.getMnemonicData(3, 1));
            // A second add under an existing version and frequency throws ArgumentException
            // instead of replacing the entry.
            Assert.Throws<ArgumentException>(() => table.addMnemonicData(1, 2, new MnemonicData()));

            table.removeMnemonicData(1, 2);
            Assert.Null(table.getMnemonicData(1, 2));
            // Removing key 1,2 leaves the entry under the swapped pair 2,1 in place.
            Assert.Same(twoOne, table.getMnemonicData(2, 1));
        }

        [Fact]
        public void VersionFrequencyKeysAreEqualOnlyForTheSamePair()
        {
            VersionFrequency key = new VersionFrequency(1, 2);

            Assert.True(key.Equals(new VersionFrequency(1, 2)));
            // Equal keys must hash alike, so that a hashed lookup with a newly built key finds the
            // stored entry.
            Assert.Equal(key.GetHashCode(), new VersionFrequency(1, 2).GetHashCode());
            Assert.False(key.Equals(new VersionFrequency(1, 3)));
            Assert.False(key.Equals(new VersionFrequency(3, 2)));
            // Null compares unequal without throwing, because Equals casts with as and checks for
            // null.
            Assert.False(key.Equals(null));
        }

        [Fact]
        public void FootnoteDataIsKeptPerVersion()
        {
            Table table = new Table();
            FootnoteData footnote = new FootnoteData();
            table.addFootnoteData(1, footnote);

            Assert.Same(footnote, table.getFootnoteData(1));
            // Footnote data exists only for versions it was added under.
            Assert.Null(table.getFootnoteData(2));
            table.removeFootnoteData(1);
            Assert.Null(table.getFootnoteData(1));
        }

        [Fact]
        public void XmlRoundTripKeepsTheTable()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Table));
            StringWriter writer = new StringWriter();
            // Fresh objects are enough here, since after the round trip the data can only be
            // checked by value, not by reference.
            serializer.Serialize(writer, FilledTable(new MnemonicData(), new FootnoteData()));

            Table read = (Table)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("project", read.ProjectId);
            Assert.Equal(7, read.Id);
            Assert.Equal("Gross Domestic Product", read.TableName);
            Assert.Equal("Table 1. Gross Domestic Product", read.FullName);
            Assert.Equal(2, read.DefaultVersion);
            // After the scalar properties, the shared helper checks that versions, frequencies,
            // labels and keyed data came back.
            AssertAnswersLikeFilledTable(read);
        }

        [Fact]
        public void TypedViewsCarryTheTable()
        {
            MnemonicData mnemonic = new MnemonicData();
            FootnoteData footnote = new FootnoteData();
            Table filled = FilledTable(mnemonic, footnote);

            Table copy = new Table();
            // Only the _wcf_ properties are copied onto an empty table. The lookups must then
            // work, so these properties carry the data those lookups read.
            copy._wcf_Labels = filled._wcf_Labels;
            copy._wcf_Versions = filled._wcf_Versions;
            copy._wcf_Frequencies = filled._wcf_Frequencies;
            copy._wcf_Footnotes = filled._wcf_Footnotes;
            copy._wcf_Mnemonics = filled._wcf_Mnemonics;

            AssertAnswersLikeFilledTable(copy);
            // Same, not just NotNull: copying the views hands over the original objects.
            Assert.Same(mnemonic, copy.getMnemonicData(2, 3));
            Assert.Same(footnote, copy.getFootnoteData(2));
        }
    }
}
