namespace Agilent.TMFramework
{
    using System;

    /// <summary>
    /// Passes data to the subscriber when the progress of a long-running procedure is changing.
    /// </summary>
    /// <remarks>The IO library raises this event while performing long-running tasks such as instrument
    /// uploads and downloads.</remarks>
    public class ProgressUpdateEventArgs : EventArgs
    {
        /// <summary> the message that describes the current operation </summary>
        private string m_message;
        /// <summary> the the percentage of the overall operation complete </summary>
        private int m_percentComplete;

        /// <summary>
        /// Initializes an instance of the ProgressUpdateEventArgs class.
        /// </summary>
        /// <param name="message">A message describing the current operation.</param>
        /// <param name="percentComplete">The percentage of the operation completed.</param>
        public ProgressUpdateEventArgs(string message, float percentComplete) : this(message, (int)percentComplete)
        {
        }
        
        /// <summary>
        /// Initializes an instance of the ProgressUpdateEventArgs class.
        /// </summary>
        /// <param name="message">A message describing the current operation.</param>
        /// <param name="percentComplete">The percentage of the operation completed.</param>
        public ProgressUpdateEventArgs(string message, int percentComplete)
        {
            m_message = message;
            // No range check is made, so values below 0 or above 100 are stored as given. The
            // float overload casts first, truncating toward zero, so 99.9 arrives here as 99.
            m_percentComplete = percentComplete;
        }

        /// <summary>
        /// Gets a message describing the current operation.
        /// </summary>
        public string Message
        {
            get
            {
                return m_message;
            }
        }

        /// <summary>
        /// Gets the percentage of the operation that is complete.
        /// </summary>
        public int PercentComplete
        {
            get
            {
                return m_percentComplete;
            }
        }

    }

}
