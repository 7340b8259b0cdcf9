using System;
using System.Runtime.Serialization;
using Elrevia.Eco.Exceptions;

namespace Elrevia.Eco.ObjectRepresentation
{
    /// <summary>
    /// Thrown if a logic error is encountered during deletion of an EcoObject.
    /// </summary>
    [Serializable()]
    public class EcoObjectDeleteException : EcoException
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public EcoObjectDeleteException()
            : base()
        {
        }

        /// <summary>
        /// Constructor with message parameter.
        /// </summary>
        /// <param name="message">Message string.</param>
        public EcoObjectDeleteException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor with message parameter.
        /// </summary>
        /// <param name="message">Message string.</param>
        /// <param name="inner">Inner exception.</param>
        public EcoObjectDeleteException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Constructor for serialization.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected EcoObjectDeleteException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
