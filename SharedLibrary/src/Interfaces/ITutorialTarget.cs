/*
 * Pairs a tutorial target object with its label offset, text and arrow flag.
 */
using SharedLibrary.MathAndGeometry;

namespace SharedLibrary.Interfaces
{
	public interface ITutorialTarget
	{
		ITargetObject TargetObject { get; }
		DPoint LabelOffset { get; set; }
		bool UseArrow { get; set; }
		string Text { get; set; }
	}
}
