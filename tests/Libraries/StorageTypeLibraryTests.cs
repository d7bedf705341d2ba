/*
 * Checks the storage value types. Size reads and prints byte counts with binary units. WWN and
 * ByteArray read hex text. MaintenanceLog finds entries by failure id. StorageSystemStatus maps
 * each status spelling to its text.
 */
using System;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using Xunit;

namespace Storage.Tests.Libraries
{
    public class StorageTypeLibraryTests
    {
        [Theory]
        [InlineData("100", 100UL)]
        [InlineData(" 1 KB ", 1024UL)]
        [InlineData("1.5 kb", 1536UL)]
        [InlineData("2 GB", 2UL * 1024 * 1024 * 1024)]
        public void SizeFormatReadsNumberAndUnits(string text, ulong bytes)
        {
            Assert.Equal(bytes, Size.Format(text).Bytes);
        }

        [Theory]
        [InlineData("1.5")]
        [InlineData("1 XB")]
        [InlineData("1  KB")]
        public void SizeFormatRefusesMalformedText(string text)
        {
            Assert.ThrowsAny<Exception>(() => Size.Format(text));
        }

        [Fact]
        public void SizeArithmeticAndText()
        {
            var size = new Size(1024) + new Size(512);
            Assert.Equal(1536UL, size.Bytes);
            Assert.Equal(1024UL, (size - new Size(512)).Bytes);
            // 1536 bytes print as 1536 / 1024 = 1.5 KB, with three fraction digits.
            Assert.Equal("1.500 KB", size.ToString());
        }

        [Fact]
        public void WwnParsesHexWithOrWithoutSpacesAndRefusesOtherText()
        {
            var wwn = WWN.Parse("60 0A 09 80");
            Assert.Equal(new byte[] { 0x60, 0x0A, 0x09, 0x80 }, wwn.asBytes());
            Assert.Equal(wwn, WWN.Parse("600A0980"));
            Assert.Equal("600A0980", wwn.ToShortString());
            // An odd count of hex digits or a non-hex character gives null, not an exception.
            Assert.Null(WWN.Parse("60 0A 0"));
            Assert.Null(WWN.Parse("zz"));
            Assert.Null(ByteArray.Parse("0G"));
        }

        [Fact]
        public void MaintenanceLogKnowsEachFailureIdAndNoOther()
        {
            var log = new MaintenanceLog("array");
            var first = log.getMaintenanceEntries()[0];
            // The entry comes back as the same object when looked up by its id. An id the log does
            // not hold throws.
            Assert.Same(first, log.GetEntry(first.FailureId));
            Assert.ThrowsAny<InvalidOperationException>(() => log.GetEntry(-12345));
        }

        [Fact]
        public void StatusTextFollowsTheSpellingsCallersUse()
        {
            // Both spellings of a status must give the same text.
            Assert.Equal(new StorageSystemStatus(DiskSystemStatus.NEEDS_ATTENTION).AsString(),
                         new StorageSystemStatus(DiskSystemStatus.NeedsAttention).AsString());
            Assert.Equal(new StorageSystemStatus(DiskSystemStatus.REPAIRING).AsString(),
                         new StorageSystemStatus(DiskSystemStatus.FIXING).AsString());
            Assert.True(new StorageSystemStatus(DiskSystemStatus.Idle).isOK());
            Assert.False(new StorageSystemStatus(DiskSystemStatus.Unknown).isOK());
            // Unknown is not OK and reads as the unreachable text.
            Assert.Equal(Storage.Terms.Properties.Resources.STATUS_STRGSYS_UNREACHABLE,
                         new StorageSystemStatus(DiskSystemStatus.Unknown).AsString());
        }
    }
}
