/*
 * Tests the edit designers. The cases cover the body move with its working buffer, presses off the
 * object, cancelling, thumb hit-testing in pixels, and rotation by gripper or by modifier key.
 * They also cover double-click content requests and the point, polyline, cross product and text
 * review variants. Started records each Edit event as its operation and status text in _edits
 * before calling Start. Objects come from Host's Rectangle and Polyline helpers, so a rectangle's
 * points are its four corners and a polyline's points are the vertices given.
 */
using System.Collections.Generic;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>J3-J6 and J11-J14: editing an object through AnnEditDesigner and its smaller subclasses.</summary>
   public class EditTests : Host
   {
      private readonly List<string> _edits = new List<string>();

      private T Started<T>(T designer) where T : AnnEditDesigner
      {
         designer.Edit += (sender, e) => _edits.Add(e.Operation + " " + e.OperationStatus);
         designer.Start();
         return designer;
      }

      [Fact]
      public void DraggingTheBodyMovesTheObjectOnceThePointerLeavesTheWorkingBuffer()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 100, 50);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, rect) { WorkingBuffer = 5 });
         // (150,120) lies inside the rect's span of 100 to 200 by 100 to 150 and away from its
         // corners.
         Assert.True(designer.OnPointerDown(Container, At(150, 120)));
         // A 3-unit move stays inside WorkingBuffer 5, so nothing moves and IsModified stays
         // false.
         designer.OnPointerMove(Container, At(153, 120));
         Assert.Equal(new LeadRectD(100, 100, 100, 50), rect.Rect);
         Assert.False(designer.IsModified);
         // The move is measured from the press: (150,120) to (180,150) is a shift of (30,30),
         // putting the rect at (130,130).
         designer.OnPointerMove(Container, At(180, 150));
         designer.OnPointerUp(Container, At(180, 150));
         Assert.Equal(new LeadRectD(130, 130, 100, 50), rect.Rect);
         Assert.True(designer.IsModified);
         Assert.Equal(new[] { "Move Start", "Move Working", "Move End" }, _edits);
         // Once released, the designer's Operation is back to None.
         Assert.Equal(AnnEditDesignerOperation.None, designer.Operation);
      }

      [Fact]
      public void PressesOffTheObjectCancelledEditsAndCancelStopTheMove()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 100, 50);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, rect));
         // A press at (500,500) misses the object, so it and the following move both return false.
         Assert.False(designer.OnPointerDown(Container, At(500, 500)));
         Assert.False(designer.OnPointerMove(Container, At(600, 600)));

         designer.OnPointerDown(Container, At(150, 120));
         designer.OnPointerMove(Container, At(160, 120));
         designer.Cancel();
         Assert.Equal("Move Canceled", _edits[_edits.Count - 1]);
         Assert.False(designer.OnPointerMove(Container, At(200, 120)));
         // The 10-unit shift made before Cancel stays; after Cancel, further moves are ignored.
         Assert.Equal(110, rect.Rect.X);

         // This handler cancels every Edit event, so the press is refused and X stays at 110.
         designer.Edit += (sender, e) => e.Cancel = true;
         Assert.False(designer.OnPointerDown(Container, At(150, 120)));
         designer.OnPointerMove(Container, At(300, 300));
         Assert.Equal(110, rect.Rect.X);
      }

      [Fact]
      public void AThumbIsHitWithinItsBufferInPixelsAndDraggingItMovesItsPoint()
      {
         AnnObject polygon = Polyline(100, 100, 200, 100, 150, 200);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, polygon) { ThumbsHitTestBuffer = 4 });
         // At scale 2, the 4-pixel buffer is 2 container units. (202,98) is 2 off the thumb
         // (200,100) on each axis and hits, while (203,100) is 3 off on x and misses.
         Control.Scale = 2;
         Assert.Equal(polygon.Points, designer.GetThumbLocations());
         Assert.True(designer.HitTestThumbs(new LeadPointD(202, 98)));
         Assert.False(designer.HitTestThumbs(new LeadPointD(203, 100)));

         designer.OnPointerDown(Container, At(201, 99));
         Assert.Equal(1, designer.MoveThumbIndex);
         designer.OnPointerMove(Container, At(231, 129));
         designer.OnPointerUp(Container, At(231, 129));
         // The press at (201,99) picks thumb 1, and the drag's (30,30) delta is added to the
         // thumb. It ends at (230,130), not at the pointer (231,129).
         AssertPoint(230, 130, polygon.Points[1]);
         Assert.Equal("MoveThumb End", _edits[_edits.Count - 1]);

         // With thumbs ignored, a press on vertex 0 moves the whole object by (10,0), so point 1
         // goes from (230,130) to (240,130) as well.
         designer.IgnoreHitTestThumbs = true;
         Drag(designer, 100, 100, 110, 100);
         AssertPoint(110, 100, polygon.Points[0]);
         AssertPoint(240, 130, polygon.Points[1]);
      }

      [Fact]
      public void TheGripperTurnsTheObjectAboutItsCenterAndGoesBackAfterwards()
      {
         AnnObject square = Polyline(100, 100, 200, 100, 200, 200, 100, 200);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, square) { UseRotateThumbs = true, ThumbsHitTestBuffer = 3 });
         // The square's centre is (150,150) and its top is 100; at scale 1 the gripper sits 20
         // above the top.
         AssertPoint(150, 80, designer.GetRotateGripper());
         designer.OnPointerDown(Container, At(150, 80));
         Assert.Equal(AnnEditDesignerOperation.Rotate, designer.Operation);
         // The gripper points up from the centre and the pointer lies right of it, so this is a
         // 90° clockwise turn (y grows downward). (100,100), 50 left of and 50 above the centre,
         // goes to (200,100), and the gripper follows the pointer.
         designer.OnPointerMove(Container, At(230, 150));
         AssertPoint(230, 150, designer.GetRotateGripper());
         AssertPoint(200, 100, square.Points[0]);
         designer.OnPointerUp(Container, At(230, 150));
         // After release the turned square has the same bounds, so the gripper is back at
         // (150,80).
         AssertPoint(150, 80, designer.GetRotateGripper());
      }

      [Fact]
      public void AThumbDraggedWithTheRotateKeyHeldTurnsTheObject()
      {
         AnnObject square = Polyline(100, 100, 200, 100, 200, 200, 100, 200);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, square) { RotateModifierKey = AnnKeys.Control });
         // With Control held, dragging the corner (100,100) to (200,100) turns the square 90°
         // about its centre instead of moving the vertex. Point 3 at (100,200) lands on (100,100).
         Control.Keys = AnnKeys.Control;
         Drag(designer, 100, 100, 200, 100);
         AssertPoint(200, 100, square.Points[0]);
         AssertPoint(100, 100, square.Points[3]);
      }

      [Fact]
      public void ADoubleClickOnTheObjectAsksForItsContent()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 100, 50);
         AnnEditDesigner designer = Started(new AnnEditDesigner(Control, Container, rect));
         List<AnnObject> asked = new List<AnnObject>();
         designer.EditContent += (sender, e) => asked.Add(e.Object);
         // A double-click off the object returns false and raises no EditContent.
         Assert.False(designer.OnPointerDoubleClick(Container, At(10, 10)));
         Assert.True(designer.OnPointerDoubleClick(Container, At(150, 120)));
         Assert.Same(rect, Assert.Single(asked));
      }

      [Fact]
      public void APointHasOneThumbAndDoesNotTurn()
      {
         AnnObject point = Polyline(50, 50);
         AnnPointEditDesigner designer = Started(new AnnPointEditDesigner(Control, Container, point) { UseRotateThumbs = true });
         Assert.Equal(point.Points, designer.GetThumbLocations());
         // A point gets no gripper, even with UseRotateThumbs set.
         Assert.True(designer.GetRotateGripper().IsEmpty);
         Drag(designer, 50, 50, 70, 80);
         AssertPoint(70, 80, point.Points[0]);
      }

      [Fact]
      public void APolylineMovesAVertexAndTurnsAboutTheCentreOfItsBounds()
      {
         AnnObject polyline = Polyline(0, 0, 100, 50, 40, 100);
         AnnPolylineEditDesigner designer = Started(new AnnPolylineEditDesigner(Control, Container, polyline) { UseRotateThumbs = true, ThumbsHitTestBuffer = 2 });
         Assert.Equal(3, designer.GetThumbLocations().Length);
         // The bounds span 0 to 100 on both axes, so the centre is (50,50) and the gripper is 20
         // above the top.
         AssertPoint(50, -20, designer.GetRotateGripper());
         // Dragging the gripper straight below the centre turns the polyline 180°: (0,0) goes to
         // (100,100), and (100,50) goes to (0,50).
         Drag(designer, 50, -20, 50, 120);
         AssertPoint(100, 100, polyline.Points[0]);
         // The press at (0,50) hits the turned vertex 1, which then moves by (10,20) to (10,70).
         Drag(designer, 0, 50, 10, 70);
         AssertPoint(10, 70, polyline.Points[1]);
      }

      [Fact]
      public void ACrossProductMovesOneLineEndOrTheWholeObject()
      {
         AnnObject cross = Polyline(0, 50, 100, 50, 50, 0, 50, 100);
         AnnCrossProductEditDesigner designer = Started(new AnnCrossProductEditDesigner(Control, Container, cross) { UseRotateThumbs = true });
         AssertPoint(50, -20, designer.GetRotateGripper());
         // The second line's top end (50,0) moves by (10,-10) to (60,-10); the other points stay.
         Drag(designer, 50, 0, 60, -10);
         AssertPoint(60, -10, cross.Points[2]);
         // A press at (20,50) on the first line, away from its ends, moves all four points by
         // (10,10).
         Drag(designer, 20, 50, 30, 60);
         Assert.Equal(new[] { new LeadPointD(10, 60), new LeadPointD(110, 60), new LeadPointD(70, 0), new LeadPointD(60, 110) }, cross.Points);
      }

      [Fact]
      public void ATextReviewObjectHasNoThumbsAndMovesByTheDrag()
      {
         AnnTextReviewObject review = new AnnTextReviewObject { Rect = new LeadRectD(10, 10, 100, 20) };
         AnnTextReviewEditDesigner designer = Started(new AnnTextReviewEditDesigner(Control, Container, review));
         // A text review object gives no thumb locations at all, so even a press at its corner
         // (10,10) moves the whole rect by (30,40).
         Assert.Null(designer.GetThumbLocations());
         Drag(designer, 10, 10, 40, 50);
         Assert.Equal(new LeadRectD(40, 50, 100, 20), review.Rect);
      }
   }
}
