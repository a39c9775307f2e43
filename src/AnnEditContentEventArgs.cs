using System;

using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Asks the host to edit the content of an object.
   /// </summary>
   public class AnnEditContentEventArgs : EventArgs
   {
      public AnnEditContentEventArgs(AnnObject annObject)
      {
         Object = annObject;
      }

      public AnnObject Object { get; }
   }
}
