/*
 * Checks the run designer and its text-rollup variant by feeding pointer down and up events and
 * recording, in order, the OperationStatus of every Run event. A press and release over the object
 * end the run; a release off it or a direct Cancel cancels it, and a handler that sets Cancel
 * stops it from being handled at all.
 */
using System.Collections.Generic;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers.Tests
{
   /// <summary>J15 and J16: running an object with a click.</summary>
   public class RunTests : Host
   {
      /// <summary>
      /// Collects statuses across a whole test, so the asserts see the full sequence of runs.
      /// </summary>
      private readonly List<AnnDesignerOperationStatus> _runs = new List<AnnDesignerOperationStatus>();

      /// <summary>
      /// Widens the hit area by 4 and subscribes the recorder before starting the designer.
      /// </summary>
      private T Started<T>(T designer) where T : AnnRunDesigner
      {
         designer.HitTestBuffer = 4;
         designer.Run += (sender, e) => _runs.Add(e.OperationStatus);
         designer.Start();
         return designer;
      }

      [Fact]
      public void AClickOnTheObjectRunsIt()
      {
         AnnRunDesigner designer = Started(new AnnRunDesigner(Control, Container, Rectangle(100, 100, 50, 50)));
         Control.Scale = 2;
         // With Scale at 2 the buffer of 4 reaches only 2 units past the left edge at 100, so x =
         // 98 is hit and 97 is not.
         Assert.False(designer.OnPointerDown(Container, At(97, 120)));
         Assert.True(designer.OnPointerDown(Container, At(98, 120)));
         Assert.True(designer.OnPointerUp(Container, At(120, 120)));
         Assert.Equal(new[] { AnnDesignerOperationStatus.Start, AnnDesignerOperationStatus.End }, _runs);
         // A completed run leaves the designer stopped.
         Assert.False(designer.HasStarted);
      }

      [Fact]
      public void AReleaseOffTheObjectCancelAndACancellingHandlerStopTheRun()
      {
         AnnRunDesigner designer = Started(new AnnRunDesigner(Control, Container, Rectangle(100, 100, 50, 50)));
         designer.OnPointerDown(Container, At(120, 120));
         designer.OnPointerUp(Container, At(300, 300));
         designer.OnPointerDown(Container, At(120, 120));
         designer.Cancel();
         Assert.Equal(new[] { AnnDesignerOperationStatus.Start, AnnDesignerOperationStatus.Canceled, AnnDesignerOperationStatus.Start, AnnDesignerOperationStatus.Canceled }, _runs);

         // This handler comes after the recorder, which still logs each status; with Cancel set
         // neither event is handled and no End is recorded.
         designer.Run += (sender, e) => e.Cancel = true;
         Assert.False(designer.OnPointerDown(Container, At(120, 120)));
         Assert.False(designer.OnPointerUp(Container, At(120, 120)));
         Assert.DoesNotContain(AnnDesignerOperationStatus.End, _runs);
      }

      [Fact]
      public void EachCompletedRunRollsTheTextUpOrDown()
      {
         AnnTextRollupObject rollup = new AnnTextRollupObject { Rect = new LeadRectD(10, 10, 100, 50), Expanded = true };
         AnnTextRollupRunDesigner designer = Started(new AnnTextRollupRunDesigner(Control, Container, rollup));
         designer.OnPointerDown(Container, At(20, 20));
         designer.OnPointerUp(Container, At(20, 20));
         Assert.False(rollup.Expanded);
         Assert.Contains(rollup.Rect, Control.Invalidated);
         Assert.Equal(AnnDesignerOperationStatus.End, _runs[_runs.Count - 1]);
         // The completed run stopped the designer, so it is started again before the second click
         // rolls the text back out.
         designer.Start();
         designer.OnPointerDown(Container, At(20, 20));
         designer.OnPointerUp(Container, At(20, 20));
         Assert.True(rollup.Expanded);
      }
   }
}
