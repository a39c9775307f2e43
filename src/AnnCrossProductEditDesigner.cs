/*
 * Edit designer for a cross-product annotation that adds no behaviour of its own. Each override
 * forwards straight to AnnEditDesigner, so thumb positions, thumb drags, whole-object moves and
 * rotation reference points all come from the base edit designer.
 */
using System.Runtime.CompilerServices;

using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   public class AnnCrossProductEditDesigner : AnnEditDesigner
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public AnnCrossProductEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override LeadPointD[] GetThumbLocations()
      {
         // The four line ends, which are the object's points.
         return base.GetThumbLocations();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
         // The base designer applies the drag offset to the thumb chosen by thumbIndex; nothing
         // here constrains how the lines move relative to each other.
         base.MoveThumb(thumbIndex, offset);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void Move(double offsetX, double offsetY)
      {
         // Whole-object translation is left unchanged to the base designer.
         base.Move(offsetX, offsetY);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override LeadPointD[] GetRotationReferencePoints()
      {
         // The four line ends.
         return base.GetRotationReferencePoints();
      }
   }
}
