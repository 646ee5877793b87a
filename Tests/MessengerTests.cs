/*
 * Checks that Messenger keys actions by the message's string name, that a later Register under the
 * same name replaces the earlier action, and that Send runs only that name's action.
 */
using System.Collections.Generic;
using FP.Core;
using Xunit;

namespace Tests
{
    public class MessengerTests
    {
        [Fact]
        public void SendRunsTheActionLastRegisteredForThatMessageOnly()
        {
            var messenger = new Messenger();
            var shown = new List<string>();
            messenger.Register(Message.SHOW_OPEN_MESSAGE.ToString(), () => shown.Add("earlier"));
            messenger.Register(Message.SHOW_OPEN_MESSAGE.ToString(), () => shown.Add("open"));
            messenger.Register(Message.SHOW_SAVE_MESSAGE.ToString(), () => shown.Add("save"));

            messenger.Send(Message.SHOW_OPEN_MESSAGE.ToString());
            // A name with no registered action adds nothing, and Send must not throw for it.
            messenger.Send(Message.SHOW_CONFIRM_MESSAGE.ToString());

            Assert.Equal(new[] {"open"}, shown);
        }
    }
}
