/*
 * Draws a text review annotation with the rectangle draw designer, applied to one shared rectangle
 * that has a translucent stroke. When drawing ends, the rectangle's Rect is copied into the review
 * object, and the review object takes the rectangle's slot in the container. FinalTargetObject
 * reports the review object rather than the rectangle.
 */
using System.Runtime.CompilerServices;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   public class AnnTextReviewDrawDesigner : AnnRectangleDrawDesigner
   {
      private AnnTextReviewObject _annTextReviewObject;
      /// <summary>
      /// One rectangle shared by every instance, created once by the static constructor.
      /// </summary>
      private static AnnRectangleObject _dummyRectangle;

      [MethodImpl(MethodImplOptions.NoInlining)]
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
      static AnnTextReviewDrawDesigner()
      {
         _dummyRectangle = new AnnRectangleObject();
         _dummyRectangle.Stroke = AnnStroke.Create(AnnSolidColorBrush.Create("#80000000"), LeadLengthDExtensions.Create(3));
      }

      /// <summary>
      /// Draws with the shared dummy rectangle; the text review object takes its place at the end.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public AnnTextReviewDrawDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnTextReviewObject annObject)
         : base(automationControl, container, _dummyRectangle)
      {
         _annTextReviewObject = annObject;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override bool EndWorking()
      {
         _annTextReviewObject.Rect = _dummyRectangle.Rect;
         // Replacing by index keeps the rectangle's position in the children list; this relies on
         // StartWorking having left the rectangle in the container.
         Container.Children[Container.Children.IndexOf(_dummyRectangle)] = _annTextReviewObject;
         // Runs after the swap, so the End event and its repaint are raised for the rectangle,
         // which is still TargetObject.
         return base.EndWorking();
      }

      public override AnnObject FinalTargetObject
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get
         {
            return _annTextReviewObject;
         }
      }
   }
}
