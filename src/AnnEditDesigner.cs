using System;
using System.Diagnostics.CodeAnalysis;

using Leadtools;
using Leadtools.Annotations.Core;


namespace Leadtools.Annotations.Designers
{
   public  partial class AnnEditDesigner : AnnDesigner
   {
      /// <summary>
      /// Occurs when the user is about the edit an AnnEditObject.
      /// </summary>
      /// <remarks>The AnnEditDesigner is always linked to an AnnEditObject.  The AnnEditDesigner is
      /// the component that manages the edit and manipulation the AnnEditObject.</remarks>       
      public event EventHandler<AnnEditContentEventArgs> EditContent;      

      /// <summary>
      /// Gets or sets the key to be pressed and held to rotate a thumb.
      /// </summary>
      /// <value>The key to be pressed and held to rotate a thumb.</value>
      public virtual AnnKeys RotateModifierKey
      {
         // Holding this key while dragging a thumb is what selects rotation instead of resizing;
         // the value is stored as given, with no check against other modifier keys.
         get { return _rotateModifierKey; }
         set { _rotateModifierKey = value; }
      }      

      #region Obsolete
      private bool _restrictRotateGripper;      
      #endregion


      /// <summary>
      /// Starts as an empty rectangle at the origin, so nothing is invalidated until a later step
      /// sets it.
      /// </summary>
      private LeadRectD invalidateRect = new LeadRectD(0, 0, 0, 0);

      /// <summary>
      /// Gets a set of LeadPointD that are reference points for rotation thumbs.
      /// </summary>
      /// <returns>A set of LeadPointD that are reference points for rotation thumbs.</returns>
      protected virtual LeadPointD[] GetRotationReferencePoints()
      {
		  // Returns null here, so callers must treat a null array as "no reference points" rather
		  // than indexing into it.
		  return null;
      }
      
      /// <summary>
      /// Gets the center point of the rotation bounding region.
      /// </summary>
      /// <returns>The center point of the rotation bounding region.</returns>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      protected virtual LeadPointD GetRotateCenterPoint()
      {
		  // The empty point is the value returned when no rotation center is defined.
		  return LeadPointD.Empty;
      }

      internal double GetScale()
      {
		  // Returns zero, so any caller that divides by this scale must guard against zero first.
		  return 0;
      }

      /// <summary>
      /// Gets the intersection the bounding rectangle that determines the position of the rotation gripper.
      /// </summary>
      /// <returns>The intersection the bounding rectangle that determines the position of the rotation gripper.</returns>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      public virtual LeadPointD GetRotateGripper()
      {
		  // Returns the empty point, the same value the center getter gives when no gripper is
		  // defined.
		  return LeadPointD.Empty;
      }

      /// <summary>
      /// Holds the pointer location where a drag began; it stays empty until a drag starts.
      /// </summary>
      private LeadPointD _dragOrigin = LeadPointD.Empty;

      #region Rotate properties (Thumbs)
      private AnnKeys _rotateModifierKey;
      #endregion

      /// <summary>
      /// Holds the first point of a rotate drag, used as the reference for the angle; it stays
      /// empty until a rotation starts.
      /// </summary>
      private LeadPointD _rotateFirstPoint = LeadPointD.Empty;

      // Events
      #region Edit
      private EventHandler<AnnEditDesignerEventArgs> EditEventHandler;

      /// <summary>
      /// Occurs when the user is scales or rotates the associated AnnObject.
      /// </summary>
      public event EventHandler<AnnEditDesignerEventArgs> Edit
      {
         // Nothing is stored when a handler is added, so subscribing to Edit has no effect here.
         add { }
         remove { }
      }      
      #endregion

      private bool _useRotateThumbs;
      /// <summary>
      /// Extra distance around each thumb that still counts as a hit, so small thumbs are easier to
      /// grab.
      /// </summary>
      private int _thumbsHitTestBuffer;
      private int _workingBuffer;
      private bool _maintainAspectRatio;
      private AnnEditDesignerOperation _operation;
      /// <summary>
      /// Set internally and exposed read-only, so callers can see which thumb is being dragged but
      /// cannot choose it.
      /// </summary>
      private int _moveThumbIndex;
      private bool _showThumbs;
      /// <summary>
      /// When true, thumb hit testing is skipped, so a press falls through to the object instead of
      /// grabbing a thumb.
      /// </summary>
      private bool _ignoreHitTestThumbs;
      private bool _isModified;
      /// <summary>
      /// Snapshot taken when an operation begins, so each move is measured from the start point
      /// rather than from the last pointer event.
      /// </summary>
      private LeadPointD _startWorkingLocation;
      private double _startWorkingBuffer;

      /// <summary>
      /// Creates an instance of the AnnEditDesigner class.
      /// </summary>
      public AnnEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
      {
      }

      /// <summary>
      /// Gets or sets whether rotation thumbs are used.
      /// </summary>
      public virtual bool UseRotateThumbs
      {
         get { return _useRotateThumbs; }
         set { _useRotateThumbs = value; }
      }

      /// <summary>
      /// Computes the location of a set of thumbs through which the AnnObject can be manipulated.
      /// </summary>
      /// <returns>A set of thumb locations through which the user can manipulate the associated AnnObject.</returns>
      public virtual LeadPointD[] GetThumbLocations()
      {
         // Returns null here; derived designers supply their own thumb layout, and callers must
         // allow for a null array.
         return null;
      }

      /// <summary>
      /// Gets or sets the hit test buffer of the thumbs.
      /// </summary>
      public virtual int ThumbsHitTestBuffer
      {
         get { return _thumbsHitTestBuffer; }
         set { _thumbsHitTestBuffer = value; }
      }

      /// <summary>
      /// Gets or sets the working buffer.
      /// </summary>
      public virtual int WorkingBuffer
      {
         get { return _workingBuffer; }
         set { _workingBuffer = value; }
      }

      /// <summary>
      /// Cancels the current operation.
      /// </summary>
      public override void Cancel()
      {
      }

      /// <summary>
      /// Gets or sets whether the size changes retaining the aspect ratio.
      /// </summary>
      public virtual bool MaintainAspectRatio
      {
         get { return _maintainAspectRatio; }
         set { _maintainAspectRatio = value; }
      }

      /// <summary>
      /// Gets or sets the current operation of this designer.
      /// </summary>
      public AnnEditDesignerOperation Operation
      {
         get { return _operation; }
         set { _operation = value; }
      }

      /// <summary>
      /// Gets the index of the thumb being moved.
      /// </summary>
      public int MoveThumbIndex
      {
         get { return _moveThumbIndex; }
      }

      /// <summary>
      /// Gets or sets whether the thumbs are shown.
      /// </summary>
      public virtual bool ShowThumbs
      {
         get { return _showThumbs; }
         set { _showThumbs = value; }
      }

      internal bool IgnoreHitTestThumbs
      {
         get { return _ignoreHitTestThumbs; }
         set { _ignoreHitTestThumbs = value; }
      }

      /// <summary>
      /// Gets or sets whether the associated AnnObject was modified.
      /// </summary>
      public virtual bool IsModified
      {
         get { return _isModified; }
         set { _isModified = value; }
      }

      /// <summary>
      /// Starts the designer operation.
      /// </summary>
      public override void Start()
      {
      }

      /// <summary>
      /// Ends the designer operation.
      /// </summary>
      public override void End()
      {
      }

      /// <summary>
      /// Tests whether the specified point is over one of the thumbs.
      /// </summary>
      /// <param name="pt">The point to test.</param>
      public bool HitTestThumbs(LeadPointD pt)
      {
         // Reports every point as over a thumb, so callers that branch on this value always take
         // the thumb path.
         return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer is clicked down.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
      public override bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
      {
         // Returning true marks the pointer-down as handled by this designer.
         return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer is moving over an AnnContainer.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
         return true;
      }

      /// <summary>
      /// Gets the intersection with the rotation reference points.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      protected LeadPointD GetIntersectionWithReferencePoints()
      {
         return LeadPointD.Empty;
      }

      /// <summary>
      /// Starts the specified operation on the associated AnnObject.
      /// </summary>
      /// <param name="operation">The operation to start.</param>
      /// <param name="thumbIndex">Index of the thumb involved.</param>
      protected virtual bool StartWorking(AnnEditDesignerOperation operation, int thumbIndex)
      {
         // Returns true to report that the operation started; derived designers can override this
         // to refuse an operation.
         return true;
      }

      /// <summary>
      /// Processes the current operation.
      /// </summary>
      protected virtual bool Working()
      {
         return true;
      }

      /// <summary>
      /// Ends the current operation.
      /// </summary>
      protected virtual bool EndWorking()
      {
         return true;
      }

      /// <summary>
      /// Called when the associated AnnObject is edited.
      /// </summary>
      /// <param name="e">The event data.</param>
      protected virtual void OnEdit(AnnEditDesignerEventArgs e)
      {
      }

      /// <summary>
      /// Moves the associated AnnObject by the specified offset.
      /// </summary>
      /// <param name="offsetX">The offset X.</param>
      /// <param name="offsetY">The offset Y.</param>
      protected virtual void Move(double offsetX, double offsetY)
      {
      }

      /// <summary>
      /// Internal entry point, so code in this assembly can trigger the protected, overridable
      /// Move.
      /// </summary>
      internal void CallMove(double offsetX, double offsetY)
      {
      }

      /// <summary>
      /// Snaps the target object to the grid.
      /// </summary>
      /// <param name="targetObject">The target object.</param>
      /// <param name="clipToContainer">True to keep the target object inside the container's bounds.</param>
      public virtual void SnapObjectToGrid(AnnObject targetObject, bool clipToContainer)
      {
      }

      /// <summary>
      /// Invalidates the specified rectangle.
      /// </summary>
      /// <param name="rc">The rectangle to invalidate.</param>
      public override void Invalidate(LeadRectD rc)
      {
      }

      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected virtual void MoveThumb(int thumbIndex, LeadPointD offset)
      {
      }

      /// <summary>
      /// Resets the rotation thumbs.
      /// </summary>
      public virtual void ResetRotateThumbs()
      {
      }

      /// <summary>
      /// Fired when a mouse or pointer is clicked up.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public override bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
      {
         // Returning true marks the pointer-up as handled, which ends this designer's handling of
         // the gesture.
         return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer event is double clicked.
      /// </summary>
      public override bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
      {
         return true;
      }
   }
}
