using System;

using Leadtools;
using Leadtools.Annotations.Core;
using System.Diagnostics.CodeAnalysis;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnTextPointerEditDesigner : AnnTextEditDesigner
   {
      /// <summary>
      /// Count used while laying out or moving thumbs; it starts at zero.
      /// </summary>
      private int _count;
   
      /// <summary>
      /// Computes the location of the thumbs that will be used to determine what part of the AnnTextPointerObject is being manipulated.
      /// </summary>
      /// <returns>The locations of the thumbs that will be used to determine part of the AnnTextPointerObject is being manipulated.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // Returns null; callers must handle a null thumb array for a text pointer.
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
