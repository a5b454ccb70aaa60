using System;

namespace torneTec.Common.BusData.Model.Interfaces
{
    /// <summary>
    /// Severity of a message.
    /// </summary>
    public enum EMessageSeverity
    {
        /// <summary>
        /// Warning is 0 and so the default value of this enum.
        /// </summary>
        Warning,
        Error
    }

    /// <summary>
    /// Handler of events that report a message.
    /// </summary>
    /// <param name="sender">The object that fired the message.</param>
    /// <param name="e">The message that occurred.</param>
    public delegate void MessageEventHandler(object sender, MessageEventArguments e);

    /// <summary>
    /// Message event arguments used whenever a message occurs.
    /// </summary>
    public class MessageEventArguments : EventArgs
    {
        //logical members
        readonly int messageId;
        readonly int mainModuleNumber;
        readonly int subModuleNumber;
        /// <summary>
        /// readonly fixes only the reference; the array's elements stay changeable.
        /// </summary>
        readonly string[] messageParameters;
        readonly EMessageSeverity messageSeverity;

        /// <summary>
        /// Constructor of class <see cref="MessageEventArguments"/>.
        /// </summary>
        /// <param name="messageId">The id of the message that occurred.</param>
        /// <param name="mainModuleNumber">The number of the main module that fired this message.</param>
        /// <param name="subModuleNumber">
        /// The number of the submodule that fired this message. For algorithms that only run in one main module message sub
        /// module number should be equal to "0".
        /// </param>
        /// <param name="messageParameters">The parameters that should be integrated into the message.</param>
        /// <param name="messageSeverity">The severity of the message.</param>
        public MessageEventArguments(int messageId, int mainModuleNumber, int subModuleNumber, string[] messageParameters, EMessageSeverity messageSeverity)
        {
            // No value is checked; any id or module number, and a null parameter array, is taken
            // as given.
            this.messageId = messageId;
            this.mainModuleNumber = mainModuleNumber;
            this.subModuleNumber = subModuleNumber;
            // The caller's array is kept, not copied, so later changes to it show in
            // MessageParameters.
            this.messageParameters = messageParameters;
            this.messageSeverity = messageSeverity;
        }

        /// <summary>
        /// The id of the message that occurred.
        /// </summary>
        public int MessageId
        {
            get
            {
                return messageId;
            }
        }

        /// <summary>
        /// The number of the main module that fired this message.
        /// </summary>
        public int MainModuleNumber
        {
            get
            {
                return mainModuleNumber;
            }
        }

        /// <summary>
        /// The number of the submodule that fired this message.
        /// </summary>
        public int SubModuleNumber
        {
            get
            {
                return subModuleNumber;
            }
        }

        /// <summary>
        /// The parameters that should be integrated into the message.
        /// </summary>
        public string[] MessageParameters
        {
            get
            {
                // Returns the stored array itself; a receiver that changes its elements changes
                // them for every other handler of the same event arguments.
                return messageParameters;
            }
        }

        /// <summary>
        /// The severity of the message.
        /// </summary>
        public EMessageSeverity MessageSeverity
        {
            get
            {
                return messageSeverity;
            }
        }
    }
}
