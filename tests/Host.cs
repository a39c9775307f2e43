/*
 * Base class for the designer tests. It gives each test class a stub automation control and a
 * container with bounds 0,0 to 1000,1000. It also provides helpers that build left-button pointer
 * events, rectangle and polyline objects, run a drag through a designer and compare points.
 */
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>What a host hands the designers: a 1000 x 1000 container and the automation control.</summary>
   public abstract class Host
   {
      protected readonly AnnAutomationControl Control = new AnnAutomationControl();
      protected readonly AnnContainer Container = new AnnContainer { Bounds = new LeadRectD(0, 0, 1000, 1000) };

      protected static AnnPointerEventArgs At(double x, double y, AnnMouseButton button = AnnMouseButton.Left)
      {
         return new AnnPointerEventArgs(button, new LeadPointD(x, y));
      }

      protected static AnnRectangleObject Rectangle(double x, double y, double width, double height)
      {
         return new AnnRectangleObject { Rect = new LeadRectD(x, y, width, height) };
      }

      /// <summary>
      /// The values are read as x,y pairs, one point per pair, in the order given.
      /// </summary>
      protected static AnnObject Polyline(params double[] xy)
      {
         AnnObject polyline = new AnnObject();
         for (int i = 0; i < xy.Length; i += 2)
            polyline.Points.Add(new LeadPointD(xy[i], xy[i + 1]));
         return polyline;
      }

      /// <summary>Press at the first point, move through the others, release at the last.</summary>
      protected void Drag(AnnDesigner designer, params double[] xy)
      {
         designer.OnPointerDown(Container, At(xy[0], xy[1]));
         for (int i = 2; i < xy.Length; i += 2)
            designer.OnPointerMove(Container, At(xy[i], xy[i + 1]));
         // The release reuses the last pair; with a single pair the designer gets only a press and
         // a release at the same point, with no move.
         designer.OnPointerUp(Container, At(xy[xy.Length - 2], xy[xy.Length - 1]));
      }

      protected static void AssertPoint(double x, double y, LeadPointD point)
      {
         // Six decimal places absorb the floating-point error from rotations through cos and sin.
         Assert.Equal(x, point.X, 6);
         Assert.Equal(y, point.Y, 6);
      }
   }
}
