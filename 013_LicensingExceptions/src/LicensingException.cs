namespace Licensing.Exceptions
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Defines Licensing exception.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Classes are small, avoiding unnecessary code separation")]
    public class LicensingException : Exception
    {
        /// <summary>
        /// Creates a new instance of the <see cref="LicensingException"/> class.
        /// </summary>
        /// <param name="message">
        /// The error message containing details.
        /// </param>
        public LicensingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="LicensingException"/> class.
        /// </summary>
        /// <param name="message">
        /// The error message containing details.
        /// </param>
        /// <param name="e">
        /// The exception object.
        /// </param>
        public LicensingException(string message, Exception e) : base(message, e)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="LicensingException"/> class.
        /// </summary>
        public LicensingException()
        {
        }
    }
}
