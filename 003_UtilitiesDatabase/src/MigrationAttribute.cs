/*
 * Attribute that marks a method as a migration from version majorFrom.minorFrom to
 * majorTo.minorTo. It may only be placed on methods.
 */
namespace Utilities.Database
{
    #region Using Directives

    using System;
    #endregion Using Directives

    [AttributeUsage(AttributeTargets.Method)]
    public class MigrationAttribute : Attribute
    {
        #region Constructors and Destructors

        public MigrationAttribute(int majorFrom, int minorFrom, int majorTo, int minorTo)
        {
            MajorFrom = majorFrom;
            MinorFrom = minorFrom;
            MajorTo = majorTo;
            MinorTo = minorTo;
        }

        #endregion Constructors and Destructors

        #region Properties

        /// <summary> Gets MajorFrom. </summary>
        public int MajorFrom { get; private set; }

        /// <summary> Gets MajorTo. </summary>
        public int MajorTo { get; private set; }

        /// <summary> Gets MinorFrom. </summary>
        public int MinorFrom { get; private set; }

        /// <summary> Gets MinorTo. </summary>
        public int MinorTo { get; private set; }

        /// <summary>
        ///     Gets the span.
        /// </summary>
        public int Span
        {
            // Only the minor numbers count here; for example, a migration from 2.3 to 2.5 gives 2,
            // and the major parts are not used.
            get { return MinorTo - MinorFrom; }
        }

        #endregion Properties
    }
}
