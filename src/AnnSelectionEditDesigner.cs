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
      /// Creates an instance of the AnnSelectionEditDesigner class.
      /// </summary>
      public AnnSelectionEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Starts the designer operation.
      /// </summary>
      public override void Start()
      {
		  base.Start();
		  RecordSelection();
      }

      private void RecordSelection()
      {
		  GetAxes(TargetObject, out _oldUnitVectorX, out _oldUnitVectorY);
		  _oldWidth = Project(TargetObject.Points[1], _oldUnitVectorX) - Project(TargetObject.Points[0], _oldUnitVectorX);
		  _oldHeight = Project(TargetObject.Points[3], _oldUnitVectorY) - Project(TargetObject.Points[0], _oldUnitVectorY);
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
		  // The four corners.
		  return TargetObject.Points.ToArray();
      }
      
      /// <summary>
      /// Moves the specified thumb by the specified amount.
      /// </summary> 
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected override void MoveThumb(int thumbIndex, LeadPointD offset)
      {
		  // The corners are the rectangle's first four thumbs; the selected objects follow in
		  // OnPointerMove.
		  base.MoveThumb(thumbIndex, offset);
      }

      /// <summary>
      /// Ends the designer operation.
      /// </summary>
      public override void End()
      {
		  if (Operation != AnnEditDesignerOperation.None)
			  EndWorking();
		  base.End();
      }

      /// <summary>
      /// Fired when a mouse or pointer is moving over an AnnContainer.
      /// </summary>
      /// <param name="sender">The container where the mouse or pointer handler is being raised.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
		  LeadPointD origin = TargetObject.Points[0], oldX = _oldUnitVectorX, oldY = _oldUnitVectorY;
		  double oldWidth = _oldWidth, oldHeight = _oldHeight;
		  bool handled = base.OnPointerMove(sender, e);
		  RecordSelection();
		  // Each selected object keeps its place in the selection: the old frame maps onto the new
		  // one, so a resize scales them from the fixed corner.
		  double scaleX = oldWidth > 0 ? _oldWidth / oldWidth : 1, scaleY = oldHeight > 0 ? _oldHeight / oldHeight : 1;
		  LeadPointD x = _oldUnitVectorX, y = _oldUnitVectorY, p0 = TargetObject.Points[0];
		  double m11 = scaleX * oldX.X * x.X + scaleY * oldY.X * y.X, m21 = scaleX * oldX.Y * x.X + scaleY * oldY.Y * y.X;
		  double m12 = scaleX * oldX.X * x.Y + scaleY * oldY.X * y.Y, m22 = scaleX * oldX.Y * x.Y + scaleY * oldY.Y * y.Y;
		  LeadMatrix matrix = new LeadMatrix(m11, m12, m21, m22, p0.X - origin.X * m11 - origin.Y * m21, p0.Y - origin.X * m12 - origin.Y * m22);
		  foreach (AnnObject selected in ((AnnSelectionObject)TargetObject).SelectedObjects)
			  selected.Transform(matrix);
		  // Handled as the base handled it.
		  return handled;
      }   
   }
}
