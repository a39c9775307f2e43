using System.Diagnostics.CodeAnalysis;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnTextRollupRunDesigner : AnnRunDesigner
   {
      /// <summary>
      /// Fires the AnnRunDesignerEventArgs used to determine if this tool can perform the action.
      /// </summary>
      /// <param name="e">The event fired.</param>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
      protected override void OnRun(AnnRunDesignerEventArgs e)
      {
		  
      }      
   }   
}
