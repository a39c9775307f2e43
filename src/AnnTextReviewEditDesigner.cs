using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public partial class AnnTextReviewEditDesigner : AnnEditDesigner
   {
      /// <summary>
      /// Moves the specified offset.
      /// </summary>
      /// <param name="offsetX">The offset X.</param>
      /// <param name="offsetY">The offset Y.</param>
      protected override void Move(double offsetX, double offsetY)
      {
		  
		  
      }
      
      /// <summary>
      /// Gets the location of the thumbs created by default for this object.
      /// </summary>
      /// <returns>The location of the thumbs created by default for this object.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // Returns null, so this object shows no thumbs.
		  return null;
      }
   }
}
