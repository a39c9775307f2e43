using System;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnSelectionEditDesigner : AnnRectangleEditDesigner
   {
      /// <summary>
      /// Size and axis vectors captured at Start, so each resize of the selection is scaled from
      /// that baseline.
      /// </summary>
      private double _oldWidth;
      private double _oldHeight;
      private LeadPointD _oldUnitVectorX;
      private LeadPointD _oldUnitVectorY;

      /// <summary>
      /// Starts the designer operation.
      /// </summary>
      public override void Start()
      {
		  
      }

      /// <summary>
      /// Specify if the size should change retaining aspect ratio.
      /// </summary>
      public override bool MaintainAspectRatio
      {
         // Always true, so a selection keeps its aspect ratio whatever the caller sets.
         get { return true; }
         // Assigned values are discarded, so the getter's fixed value always holds.
         set {  }
      }      
      
      /// <summary>
      /// Gets the location of the thumbs created by default for this objects.
      /// </summary>
      /// <returns>The location of the thumbs created by default for this object.</returns>
      public override LeadPointD[] GetThumbLocations()
      {
		  // Returns null, so a selection exposes no thumb array here.
		  return null;
      }
      
      /// <summary>
      /// Moves the specified thumb by the specified amount.
      /// </summary> 
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  
      }

      /// <summary>
      /// Ends the designer operation.
      /// </summary>
      public override void End()
      {
		  
      }

      /// <summary>
      /// Fired when a mouse or pointer is moving over an AnnContainer.
      /// </summary>
      /// <param name="sender">The container where the mouse or pointer handler is being raised.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
		  // Returning true marks the move as handled by the selection designer.
		  return true;
      }   
   }
}
