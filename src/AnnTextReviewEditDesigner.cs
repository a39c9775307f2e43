using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public partial class AnnTextReviewEditDesigner : AnnEditDesigner
   {
      /// <summary>
      /// Creates an instance of the AnnTextReviewEditDesigner class.
      /// </summary>
      public AnnTextReviewEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Moves the specified offset.
      /// </summary>
      /// <param name="offsetX">The offset X.</param>
      /// <param name="offsetY">The offset Y.</param>
      protected override void Move(double offsetX, double offsetY)
      {
		  AnnTextReviewObject textReview = (AnnTextReviewObject)TargetObject;
		  LeadRectD rect = textReview.Rect;
		  textReview.Rect = new LeadRectD(rect.X + offsetX, rect.Y + offsetY, rect.Width, rect.Height);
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
