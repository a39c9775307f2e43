using System;

using Leadtools;
using Leadtools.Annotations.Core;
using System.Diagnostics.CodeAnalysis;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnTextPointerEditDesigner : AnnTextEditDesigner
   {
      /// <summary>
      /// Index of the thumb at the pointer's tip, which follows the rectangle's thumbs.
      /// </summary>
      private int _pointerThumbIndex;
   
      /// <summary>
      /// Creates an instance of the AnnTextPointerEditDesigner class.
      /// </summary>
      public AnnTextPointerEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Computes the location of the thumbs that will be used to determine what part of the AnnTextPointerObject is being manipulated.
      /// </summary>
      /// <returns>The locations of the thumbs that will be used to determine part of the AnnTextPointerObject is being manipulated.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // The rectangle's thumbs, then one at the pointer's tip.
		  LeadPointD[] thumbs = base.GetThumbLocations();
		  _pointerThumbIndex = thumbs.Length;
		  Array.Resize(ref thumbs, _pointerThumbIndex + 1);
		  thumbs[_pointerThumbIndex] = ((AnnTextPointerObject)TargetObject).PointerPosition;
		  return thumbs;
      }         
            
      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  AnnTextPointerObject textPointer = (AnnTextPointerObject)TargetObject;
		  if (thumbIndex != _pointerThumbIndex)
			  base.MoveThumb(thumbIndex, offset);
		  else
			  textPointer.PointerPosition = new LeadPointD(textPointer.PointerPosition.X + offset.X, textPointer.PointerPosition.Y + offset.Y);
      }      
   }
}
