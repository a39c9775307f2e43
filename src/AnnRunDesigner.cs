using System;
using System.Diagnostics.CodeAnalysis;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   public  partial class AnnRunDesigner : AnnDesigner
   {
      /// <summary>
      /// Occurs when an force tool action inside the AnnRunObject is occuring.       
      /// </summary>
      public event EventHandler<AnnRunDesignerEventArgs> Run;


      /// <summary>
      /// Creates an instance of the AnnRunDesigner class.
      /// </summary>
      public AnnRunDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
		  
	  }

      
      /// <summary>
      /// Gets or sets the hit test buffer for the associated AnnObject.
      /// </summary>
      /// <value>The hit test buffer for the associated AnnObject.</value>
      public virtual int HitTestBuffer
      {
         // Extra distance around the object that still counts as a hit when deciding whether a
         // pointer action triggers a run.
         get { return _hitTestBuffer; }
         set { _hitTestBuffer = value; }
      }
      

      /// <summary>
      /// Cancels the run action if the run action is occuring.
      /// </summary>
      public override void Cancel()
      {
		  // A run is under way from a press on the object until its release.
		  if (!IsMouseLeftButtonDown)
			  return;
		  IsMouseLeftButtonDown = false;
		  OnRun(new AnnRunDesignerEventArgs(TargetObject, AnnDesignerOperationStatus.Canceled));
		  End();
	  }



      #region Run Operations (To be overriden)
      /// <summary>
      /// Starts the AnnRunDesigner operation on this object.
      /// </summary>
      /// <remarks>This virtual method should be overridden in a custom designer.</remarks>
      protected virtual  bool StartWorking()
      {
		  // Returns false when a handler cancelled the run.
		  AnnRunDesignerEventArgs e = new AnnRunDesignerEventArgs(TargetObject, AnnDesignerOperationStatus.Start);
		  OnRun(e);
		  return !e.Cancel;
      }

      /// <summary>
      /// Processes this annotation object within the specified AnnContainer.
      /// </summary>
      /// <remarks>This virtual method should be overridden in a custom designer.</remarks>
      protected virtual  bool Working()
      {
		  AnnRunDesignerEventArgs e = new AnnRunDesignerEventArgs(TargetObject, AnnDesignerOperationStatus.Working);
		  OnRun(e);
		  return !e.Cancel;
      }

      /// <summary>
      /// Ends the current AnnDesigner operation on this AnnObject.
      /// </summary>
      /// <remarks>This virtual method should be overridden in a custom designer.</remarks>
      protected virtual  bool EndWorking()
      {
		  OnRun(new AnnRunDesignerEventArgs(TargetObject, AnnDesignerOperationStatus.End));
		  End();
		  return true;
      }
      #endregion
      

      /// <summary>
      /// Fires the AnnRunDesignerEventArgs used to determine if this tool can perform the action.
      /// </summary>
      /// <param name="e">The event fired.</param>
      protected virtual void OnRun(AnnRunDesignerEventArgs e)
      {
		  if (Run != null)
			  Run(this, e);
      }

      private bool HitTest(LeadPointD point)
      {
		  return TargetObject.HitTest(point, HitTestBuffer / AutomationControl.Scale);
      }   

      #region Pointer Handlers
      /// <summary>
      /// Fired when a mouse or pointer is clicked down.
      /// </summary>
      /// <param name="sender">The container where the mouse or pointer handler is being raised.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public override bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
      {
		  // Returning false leaves the press unhandled, so other handlers can still process it.
		  if (e.Button != AnnMouseButton.Left || !HitTest(e.Location) || !StartWorking())
			  return false;
		  IsMouseLeftButtonDown = true;
		  return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer is moving over an AnnContainer.
      /// </summary>
      /// <param name="sender">The container where the mouse or pointer handler is being raised.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
		  // Returning false leaves pointer moves unhandled by this designer.
		  if (!IsMouseLeftButtonDown)
			  return false;
		  Working();
		  return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer is clicked up.
      /// </summary>
      /// <param name="sender">The container where the mouse or pointer handler is being raised.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
      {
		  // Returning false leaves the release unhandled.
		  if (e.Button != AnnMouseButton.Left || !IsMouseLeftButtonDown)
			  return false;
		  if (!HitTest(e.Location))
		  {
			  Cancel();
			  return true;
		  }
		  IsMouseLeftButtonDown = false;
		  return EndWorking();
      }

      /// <summary>
      /// Fired when a mouse or pointer event is double clicked.
      /// </summary>
      /// <param name="sender">The container whose mouse or pointer event caused this call.</param>
      /// <param name="e">AnnPointerEventArgs containing event information.</param>
      public override bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
      {
		  // Returning false leaves double clicks unhandled.
		  return false;
      }
      #endregion
   }
}
