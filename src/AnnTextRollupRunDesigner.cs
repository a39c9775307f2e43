using System.Diagnostics.CodeAnalysis;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnTextRollupRunDesigner : AnnRunDesigner
   {
      /// <summary>
      /// Creates an instance of the AnnTextRollupRunDesigner class.
      /// </summary>
      public AnnTextRollupRunDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
      {
      }

      /// <summary>
      /// Fires the AnnRunDesignerEventArgs used to determine if this tool can perform the action.
      /// </summary>
      /// <param name="e">The event fired.</param>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      protected override void OnRun(AnnRunDesignerEventArgs e)
      {
		  // A completed run rolls the text up, or down again.
		  if (e.OperationStatus == AnnDesignerOperationStatus.End)
		  {
			  AnnTextRollupObject rollup = (AnnTextRollupObject)TargetObject;
			  rollup.Expanded = !rollup.Expanded;
			  Invalidate(rollup.GetBounds());
		  }
		  base.OnRun(e);
      }      
   }   
}
