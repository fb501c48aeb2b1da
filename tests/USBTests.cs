/*
 * xUnit checks that RecData on the same instance returns exactly the bytes passed to SendData, and
 * returns false on a fresh instance.
 */
using System;
using Xunit;

namespace USB.Tests
{
    public class USBTests
    {
        [Fact]
        public void RecDataGivesBackWhatSendDataSent()
        {
            USB usb = new USB();
            Byte[] send = { 1, 2, 3, 4 };
            Byte[] rec = new Byte[send.Length];
            Assert.True(usb.SendData(send));
            Assert.True(usb.RecData(rec));
            Assert.Equal(send, rec);
        }

        [Fact]
        public void RecDataFailsWhenNothingWasSent()
        {
            Assert.False(new USB().RecData(new Byte[4]));
        }
    }
}
