/*
 * Checks the HART packed-ASCII coder: an eight-character tag packs into six bytes and decodes
 * back, and the decoder turns each whole three-byte group into four characters and drops a shorter
 * remainder.
 */
using HART_protocol;
using Xunit;

namespace SELVERIA.Tests
{
    public class HartCodingTests
    {
        [Fact]
        public void PackedAsciiRoundTrip()
        {
            var hart = new _HART_class();
            byte[] packed = hart.CodingString("TAG12345");
            Assert.Equal(6, packed.Length);
            Assert.Equal(new byte[] { 0x50, 0x11, 0xF1, 0xCB, 0x3D, 0x35 }, packed);
            Assert.Equal("TAG12345", hart.DecodeString(packed));
        }

        [Fact]
        public void DecodeDropsIncompleteGroupAndShortInput()
        {
            var hart = new _HART_class();
            Assert.Equal("", hart.DecodeString(new byte[] { 0x50, 0x11 }));
            Assert.Equal("TAG1", hart.DecodeString(new byte[] { 0x50, 0x11, 0xF1, 0xCB }));
        }
    }
}
