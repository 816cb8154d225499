/*
 * Round-trips a three-byte payload through Trade for 12345: checks the encoded frame's 0xB7 end
 * bytes and escaped inner byte, decodes it as a reply, then checks the checksum and no-response
 * errors.
 */
using gFunction;
using Xunit;

namespace IxroTia.Tests
{
    public class TradeTests
    {
        [Fact]
        public void EncodedFrameEscapesMarkerAndDecodesAsReply()
        {
            Trade trade = new Trade();
            byte[] frame = trade.Encoder(12345, 1, 0, new byte[] { 0x05, 0xB7, 0x09 }, "0");
            Assert.Equal(183, frame[0]);
            Assert.Equal(183, frame[frame.Length - 1]);
            // The payload's own 0xB7 must appear as BE BF, so only the frame ends carry 183.
            Assert.Contains("BEBF", System.BitConverter.ToString(frame).Replace("-", ""));

            frame[1] = 2;   // 控制器应答包
            byte[] data = null;
            // Decoding a clone leaves frame unchanged for the corruption check below.
            Assert.Equal("0105B709", trade.Decoder((byte[])frame.Clone(), 12345, ref data));
            Assert.Equal(new byte[] { 0x01, 0x05, 0xB7, 0x09 }, data);

            // Changing one byte inside the frame must fail the checksum.
            frame[6]++;
            Assert.Equal("Err:校验和错误！", trade.Decoder(frame, 12345, ref data));
            Assert.Equal("Err:设备无应答！", trade.Decoder(new byte[0], 12345, ref data));
        }
    }
}
