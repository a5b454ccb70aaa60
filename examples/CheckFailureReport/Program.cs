using System;
using System.Linq;

namespace CheckFailureReport
{
    using torneTec.Common.BusData.Checker.Interfaces;
    using torneTec.Common.BusData.Model.Interfaces;

    /// <summary>
    /// Example of a caller that receives check failure reports, as an <see cref="IChecker"/>'s CheckFailed event hands them on.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Builds a check failure report from the arguments and hands it to <see cref="OnCheckFailed"/>.
        /// </summary>
        /// <param name="args">&lt;check&gt; &lt;Warning|Error&gt; &lt;messageId&gt; [affected object ...]</param>
        /// <returns>0 on success, 1 if the arguments are wrong.</returns>
        public static int Main(string[] args)
        {
            // Check, severity and message id are required; any further arguments are affected
            // objects.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: CheckFailureReport <check> <Warning|Error> <messageId> [affected object ...]");
                return 1;
            }
            // Enum.IsDefined with a string matches member names exactly, case included, so numbers
            // are rejected.
            if (!Enum.IsDefined(typeof(ECheck), args[0]))
            {
                Console.WriteLine("Unknown check: " + args[0]);
                return 1;
            }
            if (!Enum.IsDefined(typeof(EMessageSeverity), args[1]))
            {
                Console.WriteLine("Unknown severity: " + args[1] + " (Warning or Error)");
                return 1;
            }

            string[] affectedObjects = args.Skip(3).ToArray();
            MessageEventHandler checkFailed = OnCheckFailed;
            // The message id is not checked above, so a non-integer makes int.Parse throw. Sub
            // module 0 marks a message from a single main module.
            checkFailed(null, new CheckFailureEventArguments(int.Parse(args[2]), 1, 0, affectedObjects,
                (EMessageSeverity)Enum.Parse(typeof(EMessageSeverity), args[1]),
                (ECheck)Enum.Parse(typeof(ECheck), args[0]),
                affectedObjects));
            return 0;
        }

        /// <summary>
        /// Prints a received check failure report on one line.
        /// </summary>
        /// <param name="sender">The checker that reported the failure.</param>
        /// <param name="e">The report.</param>
        static void OnCheckFailed(object sender, MessageEventArguments e)
        {
            // Only check failure reports are accepted; any other MessageEventArguments makes this
            // cast throw.
            CheckFailureEventArguments failure = (CheckFailureEventArguments)e;
            // string.Join throws on a null array, so both arrays must be set.
            Console.WriteLine("{0} {1} (module {2}.{3}) {4}: {5} (message parameters: {6})",
                e.MessageSeverity, e.MessageId, e.MainModuleNumber, e.SubModuleNumber,
                failure.FailedCheck, string.Join(", ", failure.AffectedObjects), string.Join(", ", e.MessageParameters));
        }
    }
}
