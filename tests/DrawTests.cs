/*
 * Tests drawing with the rectangle and text review draw designers. Started hooks each Draw event's
 * status into _draws before calling Start, so tests can check the order Start, Working, End and
 * the last status of a cancelled draw. The tests show a press adding the target to the container
 * at once and a rectangle normalised when the pointer goes up and left of the press. They also
 * cover grid snapping, right-button and cancelled draws leaving the container empty, and the text
 * review designer swapping its object in at release.
 */
using System.Collections.Generic;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>J1 and J2: drawing a new object by dragging.</summary>
   public class DrawTests : Host
   {
      /// <summary>
      /// xUnit builds a new test class instance for each test, so every test starts with an empty
      /// list.
      /// </summary>
      private readonly List<AnnDesignerOperationStatus> _draws = new List<AnnDesignerOperationStatus>();

      private AnnRectangleDrawDesigner Started(AnnRectangleObject rect)
      {
         AnnRectangleDrawDesigner designer = new AnnRectangleDrawDesigner(Control, Container, rect);
         designer.Draw += (sender, e) => _draws.Add(e.OperationStatus);
         designer.Start();
         return designer;
      }

      [Fact]
      public void DraggingDrawsARectangleFromThePressPointToThePointer()
      {
         AnnRectangleObject rect = new AnnRectangleObject();
         AnnRectangleDrawDesigner designer = Started(rect);
         Assert.True(designer.OnPointerDown(Container, At(300, 200)));
         // The press alone has already put the target object into the container, before any move.
         Assert.Same(rect, Assert.Single(Container.Children));
         designer.OnPointerMove(Container, At(100, 250));
         // The pointer (100,250) is left of and below the press (300,200), giving left 100, top
         // 200, width 200, height 50.
         Assert.Equal(new LeadRectD(100, 200, 200, 50), rect.Rect);
         designer.OnPointerUp(Container, At(100, 250));
         Assert.Equal(new[] { AnnDesignerOperationStatus.Start, AnnDesignerOperationStatus.Working, AnnDesignerOperationStatus.End }, _draws);
         // After release the designer no longer counts as started, and the object stays in the
         // container.
         Assert.False(designer.HasStarted);
         Assert.Same(rect, Assert.Single(Container.Children));
      }

      [Fact]
      public void SnappedPointsLandOnTheGrid()
      {
         AnnRectangleObject rect = new AnnRectangleObject();
         AnnRectangleDrawDesigner designer = Started(rect);
         designer.SnapToGridOptions = new AnnSnapToGridOptions { EnableSnap = true, GridLength = 10 };
         Drag(designer, 14, 16, 47, 52);
         // Each axis snaps to the nearest 10: 14 to 10, 16 to 20, 47 to 50, 52 to 50, giving
         // (10,20,40,30).
         Assert.Equal(new LeadRectD(10, 20, 40, 30), rect.Rect);
      }

      [Fact]
      public void CancelledOrRightButtonDrawsLeaveNothingInTheContainer()
      {
         AnnRectangleDrawDesigner designer = Started(new AnnRectangleObject());
         Assert.False(designer.OnPointerDown(Container, At(10, 10, AnnMouseButton.Right)));
         Assert.Empty(Container.Children);

         designer.OnPointerDown(Container, At(10, 10));
         designer.OnPointerMove(Container, At(50, 50));
         // Cancelling mid-drag takes back the object the press added and reports Canceled as the
         // last Draw status.
         designer.Cancel();
         Assert.Empty(Container.Children);
         Assert.Equal(AnnDesignerOperationStatus.Canceled, _draws[_draws.Count - 1]);
         Assert.False(designer.HasStarted);

         AnnRectangleDrawDesigner refused = Started(new AnnRectangleObject());
         // Only the Start step is cancelled; the press then returns false, and the move finds no
         // drawing under way.
         refused.Draw += (sender, e) => e.Cancel = e.OperationStatus == AnnDesignerOperationStatus.Start;
         Assert.False(refused.OnPointerDown(Container, At(10, 10)));
         Assert.False(refused.OnPointerMove(Container, At(50, 50)));
         Assert.Empty(Container.Children);
      }

      [Fact]
      public void ATextReviewObjectTakesTheDrawnRectangleInTheDummysPlace()
      {
         AnnTextReviewObject review = new AnnTextReviewObject();
         AnnTextReviewDrawDesigner designer = new AnnTextReviewDrawDesigner(Control, Container, review);
         designer.Start();
         designer.OnPointerDown(Container, At(20, 30));
         designer.OnPointerMove(Container, At(120, 80));
         // During the drag the container holds a plain rectangle object, not the review object.
         Assert.Equal(new LeadRectD(20, 30, 100, 50), Assert.IsType<AnnRectangleObject>(Assert.Single(Container.Children)).Rect);
         designer.OnPointerUp(Container, At(120, 80));
         // At release the review object replaces that rectangle, takes its rect and becomes
         // FinalTargetObject.
         Assert.Same(review, Assert.Single(Container.Children));
         Assert.Same(review, designer.FinalTargetObject);
         Assert.Equal(new LeadRectD(20, 30, 100, 50), review.Rect);
      }
   }
}
