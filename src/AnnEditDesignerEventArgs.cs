using System.ComponentModel;

using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Reports a step of an edit operation; a handler sets Cancel to stop it.
   /// </summary>
   public class AnnEditDesignerEventArgs : CancelEventArgs
   {
      public AnnEditDesignerEventArgs(AnnObject annObject, AnnEditDesignerOperation operation, AnnDesignerOperationStatus operationStatus)
      {
         Object = annObject;
         Operation = operation;
         OperationStatus = operationStatus;
      }

      public AnnObject Object { get; }

      public AnnEditDesignerOperation Operation { get; }

      public AnnDesignerOperationStatus OperationStatus { get; }
   }
}
