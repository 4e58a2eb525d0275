using SharedLibrary.Interfaces;
using SharedLibrary.MathAndGeometry;
using System;

namespace SharedLibrary.Droid
{
    /// <summary>
    /// One text of a tutorial, placed by its offset from the target's point.
    /// </summary>
    public class TutorialTarget : ITutorialTarget
    {
        Func<string> textFunc;

        public TutorialTarget(ITargetObject targetObject, DPoint labelOffset, Func<string> textFunc)
        {
            TargetObject = targetObject;
            LabelOffset = labelOffset;
            this.textFunc = textFunc;
        }

        public ITargetObject TargetObject { get; }
        public DPoint LabelOffset { get; set; }
        public bool UseArrow { get; set; }

        /// <summary>
        /// Read from the function each time, so it follows the UI language.
        /// </summary>
        public string Text
        {
            get { return textFunc(); }
            set { textFunc = () => value; }
        }
    }
}
