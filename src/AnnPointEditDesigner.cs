using System;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnPointEditDesigner : AnnEditDesigner
   {
      /// <summary>
      /// Creates an instance of the AnnPointEditDesigner class.
      /// </summary>
      public AnnPointEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Gets an array of point used to calculate the onscreen length and angle during a rotation operation.
      /// </summary>
      /// <returns>An array of points used to calculate the onscreen length and angle during a rotation operation.</returns>
      protected override LeadPointD[] GetRotationReferencePoints()
      {
		  // Returns null, so a point annotation supplies no reference points for measuring
		  // rotation length and angle.
		  return null;
      }

      /// <summary>
      /// Computes the location of a set of thumbs through which the AnnObject can be manipulated.
      /// </summary>
      /// <returns>A set of thumb locations through which the user can manipulate the associated AnnObject.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // One thumb, at the point.
		  return new LeadPointD[] { TargetObject.Points[0] };
      }

      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  LeadPointD point = TargetObject.Points[0];
		  TargetObject.Points[0] = new LeadPointD(point.X + offset.X, point.Y + offset.Y);
      }
   }
}
