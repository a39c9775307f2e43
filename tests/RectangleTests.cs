/*
 * Exercises the rectangle, selection, text and text-pointer edit designers: each test builds an
 * object, usually starts a designer on it through Started, drives it with drags or a double click,
 * and checks the object's rectangle, points, tip or raised events. Every expected value is worked
 * out from the starting geometry and the drag's start and end points.
 */
using System.Collections.Generic;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>J5 on a rectangle and J7-J10: rectangles, selections, text and text pointers.</summary>
   public class RectangleTests : Host
   {
      /// <summary>
      /// Gives each thumb a hit buffer of 2 and starts the designer, returning the same instance so
      /// construction, options and start fit in one expression.
      /// </summary>
      private T Started<T>(T designer) where T : AnnEditDesigner
      {
         designer.ThumbsHitTestBuffer = 2;
         designer.Start();
         return designer;
      }

      [Fact]
      public void ACornerOrSideThumbResizesTheRectangleAndTheOppositeSideStays()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 200, 100);
         AnnRectangleEditDesigner designer = Started(new AnnRectangleEditDesigner(Control, Container, rect));
         // Index 2 sits on the bottom-right corner (100+200, 100+100) and index 7 on the middle of
         // the left side (100, 100+50).
         LeadPointD[] thumbs = designer.GetThumbLocations();
         Assert.Equal(8, thumbs.Length);
         AssertPoint(300, 200, thumbs[2]);
         AssertPoint(100, 150, thumbs[7]);
         // The corner moves by (50, 60), so the width becomes 250 and the height 160 while the
         // top-left stays at (100, 100).
         Drag(designer, 300, 200, 350, 260);
         Assert.Equal(new LeadRectD(100, 100, 250, 160), rect.Rect);
         // The left-side thumb is now at y = 100 + 160/2 = 180; moving it to x = 150 cuts the
         // width to 200, and its vertical motion leaves the height at 160.
         Drag(designer, 100, 180, 150, 100);
         Assert.Equal(new LeadRectD(150, 100, 200, 160), rect.Rect);
      }

      [Fact]
      public void ARotatedRectangleIsResizedAlongItsOwnAxes()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 200, 100);
         LeadMatrix quarterTurn = new LeadMatrix();
         // A 90 degree turn about the centre (200, 150) carries the right-side thumb from (300,
         // 150) to (200, 250), where the drag starts.
         quarterTurn.RotateAt(90, 200, 150);
         rect.Transform(quarterTurn);
         AnnRectangleEditDesigner designer = Started(new AnnRectangleEditDesigner(Control, Container, rect));
         // The right side's thumb; the drag across the rectangle's own x axis counts for nothing.
         Drag(designer, 200, 250, 230, 290);
         // The 40 units along the screen y axis widen the rectangle from 200 to 240, so the far
         // side stays at y = 50 and the moved side lands at y = 290.
         Assert.Equal(new[] { new LeadPointD(250, 50), new LeadPointD(250, 290), new LeadPointD(150, 290), new LeadPointD(150, 50) }, RoundPoints(rect));
      }

      [Fact]
      public void AspectRatioAndMinimumSizeLimitTheResize()
      {
         AnnRectangleObject rect = Rectangle(0, 0, 200, 100);
         AnnRectangleEditDesigner designer = Started(new AnnRectangleEditDesigner(Control, Container, rect) { MaintainAspectRatio = true });
         // With the ratio kept, the new width of 300 sets the height to 150, overriding the 120
         // that the 20-unit downward move alone would give.
         Drag(designer, 200, 100, 300, 120);
         Assert.Equal(new LeadRectD(0, 0, 300, 150), rect.Rect);

         designer.MaintainAspectRatio = false;
         designer.MinimumSize = new LeadSizeD(50, 40);
         // Dragging far past the top-left corner would shrink the rectangle below nothing, but
         // MinimumSize holds it at 50 by 40 from the fixed origin.
         Drag(designer, 300, 150, -100, -100);
         Assert.Equal(new LeadRectD(0, 0, 50, 40), rect.Rect);
      }

      [Fact]
      public void SnapObjectToGridPutsTheRectangleOnTheGridInsideTheContainer()
      {
         AnnRectangleObject rect = Rectangle(13, 17, 30, 30);
         AnnRectangleEditDesigner designer = new AnnRectangleEditDesigner(Control, Container, rect);
         designer.SnapToGridOptions = new AnnSnapToGridOptions { EnableSnap = true, GridLength = 10 };
         // The designer is never started here; the top-left goes to the nearest grid line, 13 to
         // 10 and 17 to 20, and the size stays 30 by 30.
         designer.SnapObjectToGrid(rect, false);
         Assert.Equal(new LeadRectD(10, 20, 30, 30), rect.Rect);
         rect.Rect = new LeadRectD(988, 17, 30, 30);
         // The nearest line for 988 is 990, which would end the rectangle at 1020; with the
         // container limit it lands on 970 instead, ending at 1000.
         designer.SnapObjectToGrid(rect, true);
         Assert.Equal(new LeadRectD(970, 20, 30, 30), rect.Rect);
      }

      [Fact]
      public void TheGripperOrTheRotateKeyTurnsARectangle()
      {
         AnnRectangleObject rect = Rectangle(100, 100, 100, 100);
         AnnRectangleEditDesigner designer = Started(new AnnRectangleEditDesigner(Control, Container, rect) { UseRotateThumbs = true, RotateModifierKey = AnnKeys.Shift });
         // The drag starts 70 above the centre (150, 150) and ends 80 to its right, a quarter turn
         // clockwise that carries the first point from (100, 100) to (200, 100).
         Drag(designer, 150, 80, 230, 150);
         AssertPoint(200, 100, rect.Points[0]);
         Control.Keys = AnnKeys.Shift;
         // With Shift held, dragging from the corner at (200, 100) to (200, 200) turns another
         // quarter about the centre instead of resizing, as the unchanged Rect below shows.
         Drag(designer, 200, 100, 200, 200);
         AssertPoint(200, 200, rect.Points[0]);
         Assert.Equal(new LeadRectD(100, 100, 100, 100), rect.Rect);
      }

      [Fact]
      public void ResizingASelectionScalesItsObjectsFromTheFixedCorner()
      {
         AnnSelectionObject selection = new AnnSelectionObject { Rect = new LeadRectD(0, 0, 100, 100) };
         AnnRectangleObject first = Rectangle(10, 10, 20, 20), second = Rectangle(50, 50, 40, 40);
         selection.SelectedObjects.Add(first);
         selection.SelectedObjects.Add(second);
         AnnSelectionEditDesigner designer = Started(new AnnSelectionEditDesigner(Control, Container, selection));
         Assert.Equal(4, designer.GetThumbLocations().Length);
         // The corner moves to (200, 150), yet the selection grows evenly to 200 by 200, a factor
         // of 2 from (0, 0), and each object's position and size double with it.
         Drag(designer, 100, 100, 200, 150);
         Assert.Equal(new LeadRectD(0, 0, 200, 200), selection.Rect);
         Assert.Equal(new LeadRectD(20, 20, 40, 40), first.Rect);
         Assert.Equal(new LeadRectD(100, 100, 80, 80), second.Rect);
      }

      [Fact]
      public void ADoubleClickOnTextAsksOnceToEditIt()
      {
         AnnTextObject text = new AnnTextObject { Rect = new LeadRectD(10, 10, 100, 30) };
         AnnTextEditDesigner designer = Started(new AnnTextEditDesigner(Control, Container, text));
         List<AnnEditTextEventArgs> asked = new List<AnnEditTextEventArgs>();
         designer.EditText += (sender, e) => asked.Add(e);
         int contents = 0;
         designer.EditContent += (sender, e) => contents++;
         // A double click outside the text's rectangle is not handled and raises no event.
         Assert.False(designer.OnPointerDoubleClick(Container, At(500, 500)));
         Assert.True(designer.OnPointerDoubleClick(Container, At(50, 20)));
         AnnEditTextEventArgs edit = Assert.Single(asked);
         Assert.Same(text, edit.TextObject);
         Assert.Equal(text.Rect, edit.Bounds);
         // Only EditText is raised for a text object; EditContent is not.
         Assert.Equal(0, contents);
      }

      [Fact]
      public void TheTipThumbMovesOnlyTheTipOfATextPointer()
      {
         AnnTextPointerObject pointer = new AnnTextPointerObject { Rect = new LeadRectD(100, 100, 100, 50), PointerPosition = new LeadPointD(50, 300) };
         AnnTextPointerEditDesigner designer = Started(new AnnTextPointerEditDesigner(Control, Container, pointer));
         LeadPointD[] thumbs = designer.GetThumbLocations();
         // Eight rectangle thumbs plus a ninth, at index 8, on the pointer tip.
         Assert.Equal(9, thumbs.Length);
         AssertPoint(50, 300, thumbs[8]);
         Drag(designer, 50, 300, 60, 320);
         AssertPoint(60, 320, pointer.PointerPosition);
         Assert.Equal(new LeadRectD(100, 100, 100, 50), pointer.Rect);
         // The bottom-right corner thumb at (200, 150) grows the rectangle by (20, 20) and leaves
         // the tip where the previous drag put it.
         Drag(designer, 200, 150, 220, 170);
         Assert.Equal(new LeadRectD(100, 100, 120, 70), pointer.Rect);
         AssertPoint(60, 320, pointer.PointerPosition);
      }

      private static LeadPointD[] RoundPoints(AnnObject annObject)
      {
         // Rounds each point to six decimals so exact comparisons hold after the floating-point
         // error of a rotation.
         return annObject.Points.ConvertAll(p => new LeadPointD(System.Math.Round(p.X, 6), System.Math.Round(p.Y, 6))).ToArray();
      }
   }
}
