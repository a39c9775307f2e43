/*
 * Draws a rectangle annotation by dragging. A left press snaps the point to the grid, keeps it as
 * one corner and gives the object a zero-size rect. Each move rebuilds the rect from that corner
 * and the snapped pointer, and a left release ends the operation. Whether a drag is in progress is
 * read from the base class's OperationStatus, which the base's StartWorking, Working and
 * EndWorking calls advance. Each handler calls its base handler first, whatever it then decides.
 */
using System;
using System.Runtime.CompilerServices;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Draws a rectangle object by dragging: the press point is one corner, the pointer the other.
   /// </summary>
   public class AnnRectangleDrawDesigner : AnnDrawDesigner
   {
      /// <summary>
      /// The snapped press point, kept as the fixed corner for the whole drag.
      /// </summary>
      private LeadPointD _startPoint;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public AnnRectangleDrawDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      private bool IsDrawing
      {
         get { return OperationStatus == AnnDesignerOperationStatus.Start || OperationStatus == AnnDesignerOperationStatus.Working; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerDown(sender, e);
         // A second press while drawing is ignored, so the fixed corner cannot be replaced
         // mid-drag.
         if (e.Button != AnnMouseButton.Left || IsDrawing)
            return false;
         _startPoint = SnapPointToGrid(e.Location, RestrictDesigners);
         ((AnnRectangleObject)TargetObject).Rect = new LeadRectD(_startPoint.X, _startPoint.Y, 0, 0);
         return StartWorking();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerMove(sender, e);
         if (!IsDrawing)
            return false;
         LeadPointD point = SnapPointToGrid(e.Location, RestrictDesigners);
         ((AnnRectangleObject)TargetObject).Rect = LeadRectD.FromLTRB(Math.Min(_startPoint.X, point.X), Math.Min(_startPoint.Y, point.Y), Math.Max(_startPoint.X, point.X), Math.Max(_startPoint.Y, point.Y));
         return Working();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerUp(sender, e);
         if (e.Button != AnnMouseButton.Left || !IsDrawing)
            return false;
         return EndWorking();
      }
   }
}
