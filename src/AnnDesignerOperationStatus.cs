namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// The step of a designer's operation that an event reports.
   /// </summary>
   public enum AnnDesignerOperationStatus
   {
      Idle,
      Start,
      Working,
      End,
      Canceled
   }
}
