using System;
using System.Diagnostics.CodeAnalysis;


using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnRectangleEditDesigner : AnnEditDesigner
   {
      /// <summary>
      /// Scale and points captured when an operation starts, so each pointer move recomputes the
      /// shape from the original instead of compounding the changes.
      /// </summary>
      private double _oldScaleX;
      private double _oldScaleY;
      private LeadPointD[] _oldPoints;
      /// <summary>
      /// Unit vectors along the rectangle's own axes, so resizing a rotated rectangle moves its
      /// edges along those axes rather than along the screen axes.
      /// </summary>
      private LeadPointD _rotateCenterUnitVector;
      private LeadPointD _xUnitVector;
      private LeadPointD _yUnitVector;
      /// <summary>
      /// Lower bound for the bounding rectangle while resizing; the value is stored as given, with
      /// no check on it.
      /// </summary>
      private LeadSizeD _minimumSize;

      /// <summary>
      /// Creates an instance of the AnnRectangleEditDesigner class.
      /// </summary>
      public AnnRectangleEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Gets or sets the minimum size of the bounding rectangle of the associated AnnRectangularObject.
      /// </summary>
      /// <value>The minimum size of the bounding rectangle of the associated AnnRectangularObject.</value>
      public virtual LeadSizeD MinimumSize
      {
         get { return _minimumSize; }
         set { _minimumSize = value; }
      }      
    
      /// <summary>
      /// Fired when a mouse or pointer is clicked down.
      /// </summary>
      public override bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
      {
		  CaptureRectangle();
		  // The base decides whether the press is handled.
		  return base.OnPointerDown(sender, e);
      }

      /// <summary>
      /// Takes the rectangle as it is now, so that the moves that follow reshape it from here along
      /// its own axes.
      /// </summary>
      private void CaptureRectangle()
      {
		  _oldPoints = TargetObject.Points.ToArray();
		  GetAxes(TargetObject, out _xUnitVector, out _yUnitVector);
		  _oldScaleX = Project(_oldPoints[1], _xUnitVector) - Project(_oldPoints[0], _xUnitVector);
		  _oldScaleY = Project(_oldPoints[3], _yUnitVector) - Project(_oldPoints[0], _yUnitVector);
      }

      /// <summary>
      /// The unit vectors along a rectangle's top side and down its left side.
      /// </summary>
      internal static void GetAxes(AnnObject rectangle, out LeadPointD xUnitVector, out LeadPointD yUnitVector)
      {
		  LeadPointD p0 = rectangle.Points[0], p1 = rectangle.Points[1];
		  double angle = Math.Atan2(p1.Y - p0.Y, p1.X - p0.X);
		  xUnitVector = new LeadPointD(Math.Cos(angle), Math.Sin(angle));
		  yUnitVector = new LeadPointD(-Math.Sin(angle), Math.Cos(angle));
      }

      internal static double Project(LeadPointD point, LeadPointD axis)
      {
		  return point.X * axis.X + point.Y * axis.Y;
      }

      /// <summary>
      /// Computes the location of a set of thumbs through which the AnnObject can be manipulated.
      /// </summary>
      /// <returns>A set of thumb locations through which the user can manipulate the associated AnnObject.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // The corners, then the midpoints of the top, right, bottom and left sides.
		  LeadPointD[] thumbs = new LeadPointD[8];
		  for (int i = 0; i < 4; i++)
		  {
			  LeadPointD a = TargetObject.Points[i], b = TargetObject.Points[(i + 1) % 4];
			  thumbs[i] = a;
			  thumbs[i + 4] = new LeadPointD((a.X + b.X) / 2, (a.Y + b.Y) / 2);
		  }
		  return thumbs;
      }

      /// <summary>
      /// Internal and virtual, so derived rectangle designers can change how thumbs follow a resize
      /// drag.
      /// </summary>
      internal virtual void UpdateThumbs(int thumbIndex, LeadPointD ptMove)
      {
		  // The sides the thumb drags: -1 the left (top) one, 1 the right (bottom) one, 0 neither.
		  int sideX = thumbIndex == 4 || thumbIndex == 6 ? 0 : (thumbIndex == 1 || thumbIndex == 2 || thumbIndex == 5 ? 1 : -1);
		  int sideY = thumbIndex == 5 || thumbIndex == 7 ? 0 : (thumbIndex == 2 || thumbIndex == 3 || thumbIndex == 6 ? 1 : -1);
		  // _oldPoints follow the pointer alone; the object takes their shape within the limits.
		  double dx = Project(ptMove, _xUnitVector), dy = Project(ptMove, _yUnitVector);
		  for (int i = 0; i < 4; i++)
		  {
			  double moveX = (i == 1 || i == 2 ? 1 : -1) == sideX ? dx : 0, moveY = (i >= 2 ? 1 : -1) == sideY ? dy : 0;
			  _oldPoints[i] = new LeadPointD(_oldPoints[i].X + moveX * _xUnitVector.X + moveY * _yUnitVector.X, _oldPoints[i].Y + moveX * _xUnitVector.Y + moveY * _yUnitVector.Y);
		  }
		  double left = Project(_oldPoints[0], _xUnitVector), right = Project(_oldPoints[2], _xUnitVector);
		  double top = Project(_oldPoints[0], _yUnitVector), bottom = Project(_oldPoints[2], _yUnitVector);
		  double width = right - left, height = bottom - top;
		  if (MaintainAspectRatio)
		  {
			  double ratio = _oldScaleX / _oldScaleY;
			  if (sideX == 0 || (sideY != 0 && width < height * ratio))
				  width = height * ratio;
			  else
				  height = width / ratio;
		  }
		  // The sides that are not dragged stay; a side drag grows the other way about the middle.
		  Place(sideX, ref left, ref right, Math.Max(width, _minimumSize.Width));
		  Place(sideY, ref top, ref bottom, Math.Max(height, _minimumSize.Height));
		  TargetObject.Points[0] = At(left, top);
		  TargetObject.Points[1] = At(right, top);
		  TargetObject.Points[2] = At(right, bottom);
		  TargetObject.Points[3] = At(left, bottom);
	  }

      private static void Place(int side, ref double low, ref double high, double size)
      {
		  if (side > 0)
			  high = low + size;
		  else if (side < 0)
			  low = high - size;
		  else
		  {
			  double middle = (low + high) / 2;
			  low = middle - size / 2;
			  high = middle + size / 2;
		  }
      }

      /// <summary>
      /// The point at the given distances along the rectangle's axes.
      /// </summary>
      private LeadPointD At(double x, double y)
      {
		  return new LeadPointD(x * _xUnitVector.X + y * _yUnitVector.X, x * _xUnitVector.Y + y * _yUnitVector.Y);
      }
      
      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  if ((AutomationControl.Keys & RotateModifierKey) != AnnKeys.None)
			  UpdateRotateThumbs(thumbIndex, offset);
		  else
			  UpdateThumbs(thumbIndex, offset);
	  }
      
      
      /// <summary>
      /// Counterpart of UpdateThumbs for the rotate thumbs.
      /// </summary>
      internal virtual void UpdateRotateThumbs(int thumbIndex, LeadPointD ptMove)
      {
		  // The thumb turns the rectangle about its center; later resizes start from the turned one.
		  LeadPointD thumb = GetThumbLocations()[thumbIndex];
		  Rotate(thumb, new LeadPointD(thumb.X + ptMove.X, thumb.Y + ptMove.Y));
		  CaptureRectangle();
	  }
      
      /// <summary>
      /// Snaps the target object to the grid.
      /// </summary>
      /// <param name="targetObject">The target object on which snapping would applied.</param>
      /// <param name="clipToContainer">True to make sure that targetObject won't get placed outside of container's bound</param>
      public override void SnapObjectToGrid(AnnObject targetObject, bool clipToContainer)
      {
		  // The rectangle's own top-left corner goes onto the grid.
		  SnapObjectToGrid(targetObject, targetObject.Points[0], clipToContainer);
      }
   }
}
