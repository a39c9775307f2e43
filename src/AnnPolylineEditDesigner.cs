using System;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnPolylineEditDesigner : AnnEditDesigner
   {
      /// <summary>
      /// Distances kept while a thumb is dragged, measured from the neighbouring points on either
      /// side.
      /// </summary>
      private double _distance0;
      private double _distance1;
      private double _offset;
      /// <summary>
      /// Spacing kept between a thumb and the previous or next thumb, so adjacent thumbs on short
      /// segments do not overlap.
      /// </summary>
      private int _thumbsGap;

      /// <summary>
      /// Creates an instance of the AnnPolylineEditDesigner class.
      /// </summary>
      public AnnPolylineEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Gets or sets how much space to place between the previous or next thumb. 
      /// </summary>
      /// <value>How much space to place between the previous or next thumb.</value>
      public virtual int ThumbsGap
      {
         get { return _thumbsGap; }
         set { _thumbsGap = value; }
      }      
      
      /// <summary>
      /// Computes the location of the thumbs that will be used to determine what part of the AnnPolylineObject is being manipulated.
      /// </summary>
      /// <returns>The locations of the thumbs that will be used to determine part of the AnnPolylineObject is being manipulated.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // A thumb per vertex.
		  return base.GetThumbLocations();
      }

      /// <summary>
      /// Gets the center point of the rotation bounding region.
      /// </summary>
      /// <returns>The center point of the rotation bounding region.</returns>
      protected override LeadPointD GetRotateCenterPoint()
      {
		  // The centre of the polyline's bounds.
		  LeadRectD bounds = TargetObject.GetBounds();
		  return new LeadPointD(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
      }

      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  // Moves the vertex of that thumb.
		  base.MoveThumb(thumbIndex, offset);
      }

      /// <summary>
      /// Gets an array of point used to calculate the onscreen length and angle during a rotation operation.
      /// </summary>
      /// <returns>An array of points used to calculate the onscreen length and angle during a rotation operation.</returns>
      protected override LeadPointD[] GetRotationReferencePoints()
      {
		  // The corners of the polyline's bounds.
		  LeadRectD bounds = TargetObject.GetBounds();
		  return new LeadPointD[] { new LeadPointD(bounds.Left, bounds.Top), new LeadPointD(bounds.Right, bounds.Top), new LeadPointD(bounds.Right, bounds.Bottom), new LeadPointD(bounds.Left, bounds.Bottom) };
      }      
   }
}
