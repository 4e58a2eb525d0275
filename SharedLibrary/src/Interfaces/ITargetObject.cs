using SharedLibrary.MathAndGeometry;
using System;

namespace SharedLibrary.Interfaces
{
	//this interface describes a object that the tutorial can target for a highlight area
	public interface ITargetObject : IDisposable
	{
		/// <summary>
		/// Equality check on what is targeted, kept apart from Equals.
		/// </summary>
		bool TargetEquals(object obj);
		/// <summary>
		/// How far from where it would normally be placed,
		/// given x y offset for determing wheter the point is above or below the target, and how far it is horizontally
		/// </summary>
		/// <value>The offset.</value>
		DPoint Offset { get; }

		/// <summary>
		/// The area to highlight.
		/// </summary>
		FloatRect TargetRect { get; }

		/// <summary>
		/// indicate whether to plave the text above or below based on it's postion relative to the itargetobject
		///typically if in the top quarter of the screen, place the text below to avoid the ever present taskbar
		/// </summary>
		/// <value>The vertical postion.</value>
		VerticalPostion VerticalPostion { get; }

		HorizontalPosition HorizontalPosition { get; }

		/// <summary>
		/// The point where the pointer or label attaches.
		/// </summary>
		DPoint TargetPoint { get; }
	}
}
