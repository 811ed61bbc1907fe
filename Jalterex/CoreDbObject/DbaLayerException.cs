using System;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// CoreDbObject database access layer exception
    /// </summary>
    [Serializable]
    public class DbaLayerException : System.Data.Common.DbException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DbaLayerException() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public DbaLayerException(string message) : base(message) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception</param>
        public DbaLayerException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="errorCode">Error code</param>
        public DbaLayerException(string message, int errorCode) : base(message, errorCode) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DbaLayerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
