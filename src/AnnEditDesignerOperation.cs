namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// The operation an edit designer runs on its object.
   /// </summary>
   public enum AnnEditDesignerOperation
   {
      None,
      Move,
      MoveThumb,
      Rotate
   }
}
