using System.ComponentModel;

using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Reports a step of a run operation; a handler sets Cancel to stop it.
   /// </summary>
   public class AnnRunDesignerEventArgs : CancelEventArgs
   {
      public AnnRunDesignerEventArgs(AnnObject annObject, AnnDesignerOperationStatus operationStatus)
      {
         Object = annObject;
         OperationStatus = operationStatus;
      }

      public AnnObject Object { get; }

      public AnnDesignerOperationStatus OperationStatus { get; }
   }
}
