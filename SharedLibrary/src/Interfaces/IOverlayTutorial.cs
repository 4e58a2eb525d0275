/*
 * Declares a disposable overlay tutorial that highlights target objects with text. Targets are set
 * in bulk under a tag with SetTargets, added one at a time with a fixed string or a string
 * function, or assigned through TutorialTargets. The tutorial is then shown or dismissed.
 */
using SharedLibrary.MathAndGeometry;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SharedLibrary.Interfaces
{
    public interface IOverlayTutorial: IDisposable
    {
        float DistanceFromEdge { get; set; }
        Color FontColor { get; set; }
        Color BackgroundColor { get; set; }
        string TutorialTag { get; set; }
        void SetTargets(string tag, params ITutorialTarget[] tutorialTargets);
        void AddTarget(ITargetObject targetObject, DPoint offset, string text = "");
        void AddTarget(ITargetObject targetObject, DPoint offset, Func<string> stringFunc);
        /// <summary>
        /// forceShow shows the tutorial even if it was already completed.
        /// </summary>
        void Show(bool forceShow = false);
        void Dismiss();
        List<ITutorialTarget> TutorialTargets { get; set; }
    }
}
