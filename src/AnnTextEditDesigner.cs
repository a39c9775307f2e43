using System;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnTextEditDesigner : AnnRectangleEditDesigner
   {
      /// <summary>
      /// Event that is fired once when text editing is started.
      /// </summary>
      public event EventHandler<AnnEditTextEventArgs> EditText;
   
      /// <summary>
      /// Creates an instance of the AnnTextEditDesigner class.
      /// </summary>
      public AnnTextEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      #region Text Editing Properties
      /// <summary>
      /// When set, the text object is resized after editing ends to fit the new content.
      /// </summary>
      private bool _autoSizeAfterEdit;
      /// <summary>
      /// When false, the Enter key is not taken as input while editing.
      /// </summary>
      private bool _acceptsReturn;

      /// <summary>
      /// Gets or sets whether to accept the Enter key when editing.
      /// </summary>
      /// <value><b>True</b> if return key is accepted when editing, <b>False</b> otherwise.</value>
      public bool AcceptsReturn
      {
         get { return _acceptsReturn; }
         set { _acceptsReturn = value; }
      }      

      /// <summary>
      /// Gets or sets whether the text control resizes the underlying text object after editing is done.
      /// </summary>
      /// <value><b>True</b> if the control resizes the underlying text object after editing is done.</value>
      public bool AutoSizeAfterEdit
      {
         get { return _autoSizeAfterEdit; }
         set { _autoSizeAfterEdit = value; }
      }      
      #endregion

      /// <summary>
      /// Fired when a mouse or pointer event is double clicked.
      /// </summary>
      /// <param name="sender">The container whose mouse or pointer event caused this call.</param>
      /// <param name="e"> AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
      {
		  if (!TargetObject.HitTest(e.Location, ThumbsHitTestBuffer / GetScale()))
			  return base.OnPointerDoubleClick(sender, e);
		  if (EditText != null)
			  EditText(this, new AnnEditTextEventArgs(TargetObject, TargetObject.GetBounds()));
		  // Returning true marks the double click as handled, the gesture that begins text
		  // editing.
		  return true;
      }
   }
}
