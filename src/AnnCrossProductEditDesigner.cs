using System.Runtime.CompilerServices;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Edit designer for the cross-shaped object, supplying its own thumbs, thumb moves,
   /// whole-object moves and rotation reference points.
   /// </summary>
   public class AnnCrossProductEditDesigner : AnnEditDesigner
   {
      // Methods
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override LeadPointD[] GetThumbLocations()
      {
         return null;
      }

      /// <summary>
      /// thumbIndex indexes the array returned by GetThumbLocations, so the two methods must agree
      /// on thumb order.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
      }

      /// <summary>
      /// Moves the whole object by the given offsets, as opposed to MoveThumb, which moves a single
      /// thumb.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override void Move(double offsetX, double offsetY)
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override LeadPointD[] GetRotationReferencePoints()
      {
         return null;
      }
   }
}
