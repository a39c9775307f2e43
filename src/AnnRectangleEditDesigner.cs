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
		  // Returning true marks the press as handled by the rectangle designer.
		  return true;
      }

      /// <summary>
      /// Computes the location of a set of thumbs through which the AnnObject can be manipulated.
      /// </summary>
      /// <returns>A set of thumb locations through which the user can manipulate the associated AnnObject.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  return null;
      }

      /// <summary>
      /// Internal and virtual, so derived rectangle designers can change how thumbs follow a resize
      /// drag.
      /// </summary>
      internal virtual void UpdateThumbs(int thumbIndex, LeadPointD ptMove)
      {
		  
	  }
      
      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  
	  }
      
      
      /// <summary>
      /// Counterpart of UpdateThumbs for the rotate thumbs.
      /// </summary>
      internal virtual void UpdateRotateThumbs(int thumbIndex, LeadPointD ptMove)
      {
		  
	  }
      
      /// <summary>
      /// Snaps the target object to the grid.
      /// </summary>
      /// <param name="targetObject">The target object on which snapping would applied.</param>
      /// <param name="clipToContainer">True to make sure that targetObject won't get placed outside of container's bound</param>
      public override void SnapObjectToGrid(AnnObject targetObject, bool clipToContainer)
      {
		  
      }
   }
}
