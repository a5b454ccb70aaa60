/*
 * Checks that a CheckFailureEventArguments sent through a MessageEventHandler reaches the handler
 * with its base message fields and its check-specific fields unchanged. A lambda collects each
 * report in a list, two reports are sent, then each report's fields are compared in arrival order.
 */
using System.Collections.Generic;
using Xunit;

namespace torneTec.Common.BusData.Checker.Interfaces.Tests
{
    using torneTec.Common.BusData.Model.Interfaces;

    /// <summary>
    /// Tests that a failed check is reported to a <see cref="MessageEventHandler"/>.
    /// </summary>
    public class CheckFailureEventArgumentsTests
    {
        [Fact]
        public void FailedCheckIsReportedToHandler()
        {
            List<MessageEventArguments> received = new List<MessageEventArguments>();
            // The handler keeps reports as the base type, so the check-specific fields are read
            // back through a cast.
            MessageEventHandler checkFailed = (sender, e) => received.Add(e);
            // Compared by reference in the last assertion, so plain object instances are enough.
            object frame = new object();
            object pdu = new object();

            // This report leaves out the affected objects argument, and the test expects
            // AffectedObjects to be null for it.
            checkFailed(this, new CheckFailureEventArguments(4711, 1, 2, new[] { "Frame_A", "PDU_1" }, EMessageSeverity.Error,
                ECheck.PDUOverlapInFrame));
            checkFailed(this, new CheckFailureEventArguments(12, 3, 0, new[] { "Signal_X", "PDU_2" }, EMessageSeverity.Warning,
                ECheck.SignalLengthInPDU, new[] { frame, pdu }));

            // Index 0 holds the error report and index 1 the warning, matching call order.
            Assert.Equal(2, received.Count);
            Assert.Equal(4711, received[0].MessageId);
            Assert.Equal(1, received[0].MainModuleNumber);
            Assert.Equal(2, received[0].SubModuleNumber);
            Assert.Equal(new[] { "Frame_A", "PDU_1" }, received[0].MessageParameters);
            Assert.Equal(EMessageSeverity.Error, received[0].MessageSeverity);
            Assert.Equal(ECheck.PDUOverlapInFrame, ((CheckFailureEventArguments)received[0]).FailedCheck);
            Assert.Null(((CheckFailureEventArguments)received[0]).AffectedObjects);

            Assert.Equal(12, received[1].MessageId);
            Assert.Equal(3, received[1].MainModuleNumber);
            Assert.Equal(0, received[1].SubModuleNumber);
            Assert.Equal(new[] { "Signal_X", "PDU_2" }, received[1].MessageParameters);
            Assert.Equal(EMessageSeverity.Warning, received[1].MessageSeverity);
            Assert.Equal(ECheck.SignalLengthInPDU, ((CheckFailureEventArguments)received[1]).FailedCheck);
            Assert.Equal(new[] { frame, pdu }, ((CheckFailureEventArguments)received[1]).AffectedObjects);
        }
    }
}
