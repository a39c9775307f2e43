using System;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnPointEditDesigner : AnnEditDesigner
   {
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
		  // Returns null, so a caller gets no thumb array for a point annotation and must not
		  // index into it.
		  return null;
      }

      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  
      }
   }
}
