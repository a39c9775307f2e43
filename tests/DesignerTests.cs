/*
 * Tests what the designers share, using a rectangle draw designer and a plain edit designer. The
 * tests cover grid snapping with and without clamping to the container, and RestrictDesigners
 * keeping drawn and moved objects inside the 1000 x 1000 container. They also cover renderer
 * lookup by object type and repainting of changed areas. Every test works on the Control and
 * Container it inherits from Host.
 */
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>J17 and J18: what every designer takes from AnnDesigner.</summary>
   public class DesignerTests : Host
   {
      private class Renderer : IAnnObjectRenderer { }

      [Fact]
      public void SnapPointToGridRoundsEachAxisAndKeepsThePointInTheContainerWhenAsked()
      {
         AnnRectangleDrawDesigner designer = new AnnRectangleDrawDesigner(Control, Container, new AnnRectangleObject());
         // With no snap options set, the point is left unsnapped; restricting only clamps y from
         // 1006 to the container's bottom edge, 1000.
         AssertPoint(14, 1006, designer.SnapPointToGrid(new LeadPointD(14, 1006), false));
         AssertPoint(14, 1000, designer.SnapPointToGrid(new LeadPointD(14, 1006), true));
         designer.SnapToGridOptions = new AnnSnapToGridOptions { EnableSnap = true, GridLength = 10 };
         // On a 10-unit grid, 14 rounds to 10 and 1006 to 1010; restricting then pulls 1010 back
         // to 1000.
         AssertPoint(10, 1010, designer.SnapPointToGrid(new LeadPointD(14, 1006), false));
         AssertPoint(10, 1000, designer.SnapPointToGrid(new LeadPointD(14, 1006), true));
      }

      [Fact]
      public void RestrictDesignersKeepsDrawnAndMovedObjectsInTheContainer()
      {
         AnnRectangleObject drawn = new AnnRectangleObject();
         AnnRectangleDrawDesigner draw = new AnnRectangleDrawDesigner(Control, Container, drawn) { RestrictDesigners = true };
         draw.Start();
         // The pointer at (1200,-50) is clamped to (1000,0), so the rect spans x 900 to 1000 and y
         // 0 to 900.
         Drag(draw, 900, 900, 1200, -50);
         Assert.Equal(new LeadRectD(900, 0, 100, 900), drawn.Rect);

         AnnRectangleObject moved = Rectangle(100, 100, 50, 50);
         AnnEditDesigner edit = new AnnEditDesigner(Control, Container, moved) { RestrictDesigners = true };
         edit.Start();
         // Stopped at the edge, the object follows again once the pointer is back past its grip.
         Drag(edit, 120, 120, -200, 120, 70, 120);
         // The grip is 20 right of the left edge at 100. At pointer -200 the left edge would reach
         // -220, but it stops at 0. Back at 70, the left edge is 70 - 20 = 50.
         Assert.Equal(new LeadRectD(50, 100, 50, 50), moved.Rect);
      }

      [Fact]
      public void DesignersRepaintWhatTheyChangeAndFindTheHostsRenderer()
      {
         AnnRectangleObject rect = Rectangle(10, 10, 20, 20);
         AnnEditDesigner designer = new AnnEditDesigner(Control, Container, rect);
         Renderer renderer = new Renderer();
         Control.Renderers[typeof(AnnRectangleObject)] = renderer;
         Assert.Same(renderer, designer.GetRenderer());
         // No renderer is registered for the plain AnnObject type, so the lookup finds none.
         Assert.Null(new AnnEditDesigner(Control, Container, new AnnObject()).GetRenderer());

         designer.Start();
         Drag(designer, 20, 20, 120, 20);
         // The rect spans 10 to 30 and moves by 100 to 110 to 130, so one repainted area must
         // cover both old and new places.
         Assert.Contains(Control.Invalidated, r => r.Left <= 10 && r.Right >= 130);
      }
   }
}
