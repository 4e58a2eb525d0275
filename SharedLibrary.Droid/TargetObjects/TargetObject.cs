using SharedLibrary.Interfaces;
using SharedLibrary.MathAndGeometry;
using System;

namespace SharedLibrary.Droid.TargetObjects
{
    /// <summary>
    /// A tutorial target whose area is read when asked, so a view's place is taken once it is laid
    /// out.
    /// </summary>
    class TargetObject : ITargetObject
    {
        object target;
        Func<FloatRect> getRect;

        public TargetObject(object target, Func<FloatRect> getRect, DPoint offset, VerticalPostion verticalPostion, HorizontalPosition horizontalPosition)
        {
            this.target = target;
            this.getRect = getRect;
            Offset = offset;
            VerticalPostion = verticalPostion;
            HorizontalPosition = horizontalPosition;
        }

        public DPoint Offset { get; }
        public VerticalPostion VerticalPostion { get; }
        public HorizontalPosition HorizontalPosition { get; }
        public FloatRect TargetRect => getRect();

        /// <summary>
        /// The side of the area given by HorizontalPosition and VerticalPostion, moved by Offset.
        /// </summary>
        public DPoint TargetPoint
        {
            get
            {
                var rect = TargetRect;
                double x = HorizontalPosition == HorizontalPosition.Left ? rect.X
                    : HorizontalPosition == HorizontalPosition.Right ? rect.X + rect.Width
                    : rect.X + rect.Width / 2;
                double y = VerticalPostion == VerticalPostion.Above ? rect.Y : rect.Y + rect.Height;
                return new DPoint(x + Offset.X, y + Offset.Y);
            }
        }

        public bool TargetEquals(object obj)
        {
            return Equals(target, obj);
        }

        public void Dispose()
        {
            target = null;
            getRect = null;
        }
    }
}
