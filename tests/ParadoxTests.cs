/*
 * Checks the Paradox table reader against the generated sample table "Kinds". The tests cover
 * field values of each kind read in record order over more than one block, a memo taken from the
 * blob file, and the same rows whether or not the table has a primary index.
 */
using System;
using System.Linq;
using C4Importer.Providers.Paradox;
using Xunit;

namespace C4Importer.Tests
{
    public class ParadoxTests
    {
        [Fact]
        public void ReadsEveryKindOfFieldOverSeveralBlocksInOrder()
        {
            var table = new ParadoxTable(TestData.Out("paradox"), "Kinds");
            var rows = table.Enumerate().Select(r => r.DataValues).ToList();

            // The records take more bytes than one block holds, so the 62 rows must be read across
            // a block boundary.
            Assert.True(table.RecordCount * table.RecordSize > table.BlockSize);
            Assert.Equal(62, rows.Count);
            Assert.Equal(Enumerable.Range(1, 62).Select(i => (short)i), rows.Select(r => (short)r[0]));
            Assert.Equal(new object[] { (short)7, -700, "Row 7", 7.25, true, "note 7" }, rows[6]);
            Assert.Equal(new object[] { (short)61, 70000, "Last", -2.5, false }, rows[60].Take(5));
            // In the last row every field but the first is empty, and each must read as
            // DBNull.Value.
            Assert.All(rows[61].Skip(1), value => Assert.Equal(DBNull.Value, value));
        }

        [Fact]
        public void ReadsAMemoFromItsOwnBlockInTheBlobFile()
        {
            var row = new ParadoxTable(TestData.Out("paradox"), "Kinds").Enumerate().ElementAt(60);

            // Repeating "hello" 1000 times gives a 5000-character memo.
            Assert.Equal(string.Concat(Enumerable.Repeat("hello", 1000)), row.DataValues[5]);
        }

        [Fact]
        public void ATableWithAPrimaryIndexReadsTheSameRows()
        {
            var keyed = new ParadoxTable(TestData.Out("paradox-keyed"), "Kinds");
            var plain = new ParadoxTable(TestData.Out("paradox"), "Kinds");

            Assert.NotNull(keyed.PrimaryKeyIndex);
            Assert.Null(plain.PrimaryKeyIndex);
            Assert.Equal(plain.Enumerate().Select(r => r.DataValues), keyed.Enumerate().Select(r => r.DataValues));
        }
    }
}
