using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnRunDesigner : AnnDesigner
   {
      #region Thumbs properties
      private int _hitTestBuffer;
      #endregion
   }
}
