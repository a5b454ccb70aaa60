using System;

namespace torneTec.Common.BusData.Checker.Interfaces
{
    using torneTec.Common.BusData.Model.Interfaces;

    /// <summary>
    /// Message event arguments used whenever message registered as warning or error occurrs.
    /// </summary>
    /// <since>1.0.0</since>
    public class CheckFailureEventArguments : MessageEventArguments
    {
        //logical members
        readonly ECheck failedCheck;
        /// <summary>
        /// Stays null when the shorter constructor is used, so readers of AffectedObjects must
        /// allow for null.
        /// </summary>
        readonly object[] affectedObjects;

        /// <summary>
        /// Constructor of class <see cref="CheckFailureEventArguments"/>.
        /// </summary>
        /// <param name="messageId">The id of the message that occurred.</param>
        /// <param name="mainModuleNumber">The number of the main module that fired this message.</param>
        /// <param name="subModuleNumber">
        /// The number of the submodule that fired this message. For algorithms that only run in one main module message sub
        /// module number should be equal to "0".
        /// </param>
        /// <param name="messageParameters">The parameters that should be integrated into the message.</param>
        /// <param name="messageSeverity">The severity of the message.</param>
        public CheckFailureEventArguments(int messageId, int mainModuleNumber, int subModuleNumber, string[] messageParameters, EMessageSeverity messageSeverity,
            ECheck failedCheck)
            :
            base(messageId, mainModuleNumber, subModuleNumber, messageParameters, messageSeverity)
        {
            this.failedCheck = failedCheck;
        }

        /// <summary>
        /// Same as the first constructor but also records the objects the failed check concerns.
        /// The array reference is stored as given, so later changes the caller makes to its
        /// elements show through AffectedObjects.
        /// </summary>
        public CheckFailureEventArguments(int messageId, int mainModuleNumber, int subModuleNumber, string[] messageParameters,
            EMessageSeverity messageSeverity,
            ECheck failedCheck,
            object[] affectedObjects)
            : base( messageId, mainModuleNumber, subModuleNumber, messageParameters, messageSeverity )
        {
            this.failedCheck = failedCheck;
            this.affectedObjects = affectedObjects;
        }

        /// <summary>
        /// Reports which check produced this message.
        /// </summary>
        public ECheck FailedCheck
        {
            get
            {
                return failedCheck;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, or null when the shorter constructor was
        /// used.
        /// </summary>
        public Object[] AffectedObjects
        {
            get
            {
                return affectedObjects;
            }
        }
    }
}
