using System.Collections.Generic;

namespace DiffMatchPatch
{
    /**
     * The data structure representing a diff is a List of Diff objects:
     * {Diff(Operation.DELETE, "Hello"), Diff(Operation.INSERT, "Goodbye"),
     *  Diff(Operation.EQUAL, " world.")}
     * which means: delete "Hello", add "Goodbye" and keep " world."
     */

    /// <summary>
    /// Holds different operations for diff.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// A diff is a list of these operations applied in order to turn the old text into the new.
        /// </summary>
        DELETE, INSERT, EQUAL
    };
}
