using System;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Asks the host to edit the text of an object within the given bounds.
   /// </summary>
   public class AnnEditTextEventArgs : EventArgs
   {
      public AnnEditTextEventArgs(AnnObject textObject, LeadRectD bounds)
      {
         TextObject = textObject;
         Bounds = bounds;
      }

      public AnnObject TextObject { get; }

      public LeadRectD Bounds { get; }
   }
}
