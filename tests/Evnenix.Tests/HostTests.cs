/*
 * Checks the host's restricted start through the frames the switcher received and the printed
 * output: exactly the first three frames subscribe, ready is printed, init 1 goes from 0% to 100%
 * before init 0 0%, and the outputs carry the stored screen and aux values.
 */
using System.Linq;
using Xunit;

namespace Evnenix.Tests
{
    public class HostTests : RigTest
    {
        [Fact]
        public void RestrictedStartSubscribesReportsReadyAndInitializesTheModules()
        {
            string printed = Rig.Printed();
            Assert.Equal(new[] { true, true, true, false }, Rig.Switcher.Received.Take(4).Select(frame => frame.Contains("\"path\":\"Subscriptions/add\"")));
            Assert.Contains("ready", printed);
            Assert.True(printed.IndexOf("init 1 0%") < printed.IndexOf("init 1 100%"));
            Assert.True(printed.IndexOf("init 1 100%") < printed.IndexOf("init 0 0%"));
            Assert.Contains("screen analog 0 = 1920", printed);
            Assert.Contains("screen analog 1 = 1080", printed);
            Assert.Contains("screen serial 110 = Main screen", printed);
            Assert.Contains("screen analog 2 = 3", printed);
            Assert.Contains("aux serial 5 = Aux one", printed);
        }
    }
}
