using System;
using System.Runtime.Serialization;

namespace Jalterex {

    /// <summary>
    /// Represents errors that occur during application execution, if device FW is not supported.
    /// </summary>
    [global::System.Serializable]
    public class VersionMismatchException : BaseException {

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionMismatchException"/> class.
        /// </summary>
        public VersionMismatchException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionMismatchException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public VersionMismatchException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VersionMismatchException"/> class
        /// with a specified error message and a reference to the inner exception that is the
        /// cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. If the
        /// <paramref name="innerException"/> parameter is not a null reference, the current exception
        /// is raised in a catch block that handles the inner exception.</param>
        public VersionMismatchException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        ///   Initializes a new instance of the <see cref="VersionMismatchException"/> class with
        ///   serialized data.
        /// </summary>
        /// <param name="info">
        ///   The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        ///   The <see cref="StreamingContext"/> that contains contextual information about the source or destination.
        /// </param>
        protected VersionMismatchException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
