using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Initiates the edit, rotate, scale, and skew operations on the associated AnnObject.
   /// </summary>
   /// <remarks>The main goal of the AnnEditDesigner is to track user actions on the AnnContainer, and when sensed
   /// the designer manipulates its associated AnnObject accordingly.  For example, an AnnEditDesigner associated
   /// with an AnnTextObject can sense when a user wants to change the text of the associated AnnTextObject.  
   /// The AnnEditDesigner can also sense when a user wants to scale or rotate the associated AnnObject.</remarks>
   public  partial class AnnEditDesigner : AnnDesigner
   {      
   }
}
