/*
 * Declares an exception type whose four constructors each pass their arguments (none, a message, a
 * message with an inner exception, or serialization data) unchanged to the base Exception
 * constructors.
 */
using System;
using System.Runtime.Serialization;

namespace ObneNix
{
    public class PDFExtractionException : Exception
    {
        public PDFExtractionException()
        {
        }

        public PDFExtractionException(string message) : base(message)
        {
        }

        public PDFExtractionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The protected constructor restores an instance from serialized data by handing the info
        /// and context to Exception.
        /// </summary>
        protected PDFExtractionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
