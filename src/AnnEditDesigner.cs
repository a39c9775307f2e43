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
		  // The object's own points; a designer whose object does not turn returns null, and then
		  // there is no rotate center and no gripper.
		  return TargetObject.Points.ToArray();
      }
      
      /// <summary>
      /// Gets the center point of the rotation bounding region.
      /// </summary>
      /// <returns>The center point of the rotation bounding region.</returns>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      protected virtual LeadPointD GetRotateCenterPoint()
      {
		  // The empty point is the value returned when no rotation center is defined.
		  LeadPointD[] points = GetRotationReferencePoints();
		  if (points == null)
			  return LeadPointD.Empty;
		  double x = 0, y = 0;
		  foreach (LeadPointD point in points)
		  {
			  x += point.X;
			  y += point.Y;
		  }
		  return new LeadPointD(x / points.Length, y / points.Length);
      }

      internal double GetScale()
      {
		  // Pixels per container unit, as the host displays the container.
		  return AutomationControl.Scale;
      }

      /// <summary>
      /// Gets the intersection the bounding rectangle that determines the position of the rotation gripper.
      /// </summary>
      /// <returns>The intersection the bounding rectangle that determines the position of the rotation gripper.</returns>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      public virtual LeadPointD GetRotateGripper()
      {
		  // While the object turns, the gripper stays under the pointer; with no reference points
		  // it is the empty point.
		  if (!_rotateFirstPoint.IsEmpty)
			  return _rotateFirstPoint;
		  LeadPointD point = GetIntersectionWithReferencePoints();
		  return new LeadPointD(point.X, point.Y - RotateGripperDistance / GetScale());
      }

      /// <summary>
      /// How far, in pixels, the gripper lies above the top of the rotation reference points.
      /// </summary>
      private const double RotateGripperDistance = 20;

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

      #region Edit
      private EventHandler<AnnEditDesignerEventArgs> EditEventHandler;

      /// <summary>
      /// Occurs when the user is scales or rotates the associated AnnObject.
      /// </summary>
      public event EventHandler<AnnEditDesignerEventArgs> Edit
      {
         add { EditEventHandler += value; }
         remove { EditEventHandler -= value; }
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
      /// The pointer location that the object's present state answers to: it starts at the press,
      /// and each move is measured from it.
      /// </summary>
      private LeadPointD _startWorkingLocation;
      private double _startWorkingBuffer;

      /// <summary>
      /// Creates an instance of the AnnEditDesigner class.
      /// </summary>
      public AnnEditDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
         : base(automationControl, container, annObject)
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
         // The object's own points; derived designers supply their own thumb layout, and may
         // return null for none.
         return TargetObject.Points.ToArray();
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
         if (_operation != AnnEditDesignerOperation.None)
            StopWorking(AnnDesignerOperationStatus.Canceled);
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
         base.Start();
         // Shows the thumbs.
         Invalidate(TargetObject.GetBounds());
      }

      /// <summary>
      /// Ends the designer operation.
      /// </summary>
      public override void End()
      {
         base.End();
      }

      /// <summary>
      /// Tests whether the specified point is over one of the thumbs.
      /// </summary>
      /// <param name="pt">The point to test.</param>
      public bool HitTestThumbs(LeadPointD pt)
      {
         return GetThumbIndex(pt) >= 0;
      }

      /// <summary>
      /// The index of the thumb within ThumbsHitTestBuffer pixels of the point, or -1.
      /// </summary>
      private int GetThumbIndex(LeadPointD pt)
      {
         LeadPointD[] thumbs = GetThumbLocations();
         if (_ignoreHitTestThumbs || thumbs == null)
            return -1;
         double buffer = ThumbsHitTestBuffer / GetScale();
         return Array.FindIndex(thumbs, thumb => IsNear(pt, thumb, buffer));
      }

      private static bool IsNear(LeadPointD pt, LeadPointD target, double buffer)
      {
         return Math.Abs(pt.X - target.X) <= buffer && Math.Abs(pt.Y - target.Y) <= buffer;
      }

      /// <summary>
      /// Fired when a mouse or pointer is clicked down.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
      public override bool OnPointerDown(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerDown(sender, e);
         if (e.Button != AnnMouseButton.Left)
            return false;
         double buffer = ThumbsHitTestBuffer / GetScale();
         int thumbIndex = GetThumbIndex(e.Location);
         AnnEditDesignerOperation operation;
         if (thumbIndex >= 0)
            operation = AnnEditDesignerOperation.MoveThumb;
         else if (UseRotateThumbs && IsNear(e.Location, GetRotateGripper(), buffer))
            operation = AnnEditDesignerOperation.Rotate;
         else if (TargetObject.HitTest(e.Location, buffer))
            operation = AnnEditDesignerOperation.Move;
         else
            return false;
         if (!StartWorking(operation, thumbIndex))
         {
            _operation = AnnEditDesignerOperation.None;
            return false;
         }
         _dragOrigin = e.Location;
         _startWorkingBuffer = WorkingBuffer / GetScale();
         // A thumb moves in whole grid cells when snapping is on.
         _startWorkingLocation = operation == AnnEditDesignerOperation.MoveThumb ? SnapPointToGrid(e.Location, false) : e.Location;
         if (operation == AnnEditDesignerOperation.Rotate)
            _rotateFirstPoint = e.Location;
         // Returning true marks the pointer-down as handled by this designer.
         return true;
      }

      /// <summary>
      /// Fired when a mouse or pointer is moving over an AnnContainer.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public override bool OnPointerMove(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerMove(sender, e);
         if (_operation == AnnEditDesignerOperation.None)
            return false;
         LeadPointD point = e.Location;
         // Nothing moves until the pointer has gone the working buffer from the press.
         if (Math.Max(Math.Abs(point.X - _dragOrigin.X), Math.Abs(point.Y - _dragOrigin.Y)) < _startWorkingBuffer)
            return true;
         _startWorkingBuffer = 0;
         if (_operation == AnnEditDesignerOperation.Move)
         {
            LeadRectD before = TargetObject.GetBounds();
            Move(point.X - _startWorkingLocation.X, point.Y - _startWorkingLocation.Y);
            SnapObjectToGrid(TargetObject, RestrictDesigners);
            LeadRectD after = TargetObject.GetBounds();
            // What the grid or the container held back stays owed to the pointer.
            point = new LeadPointD(_startWorkingLocation.X + after.X - before.X, _startWorkingLocation.Y + after.Y - before.Y);
         }
         else if (_operation == AnnEditDesignerOperation.MoveThumb)
         {
            point = SnapPointToGrid(point, RestrictDesigners);
            MoveThumb(_moveThumbIndex, new LeadPointD(point.X - _startWorkingLocation.X, point.Y - _startWorkingLocation.Y));
         }
         else
         {
            Rotate(_rotateFirstPoint, point);
            _rotateFirstPoint = point;
         }
         _startWorkingLocation = point;
         Invalidate(TargetObject.GetBounds());
         if (!Working())
            Cancel();
         return true;
      }

      /// <summary>
      /// Turns the object about the rotate center by the angle swept from one point to the other.
      /// </summary>
      internal void Rotate(LeadPointD from, LeadPointD to)
      {
         LeadPointD center = GetRotateCenterPoint();
         double angle = Math.Atan2(to.Y - center.Y, to.X - center.X) - Math.Atan2(from.Y - center.Y, from.X - center.X);
         LeadMatrix matrix = new LeadMatrix();
         matrix.RotateAt(angle * 180 / Math.PI, center.X, center.Y);
         TargetObject.Transform(matrix);
      }

      /// <summary>
      /// Gets the intersection with the rotation reference points.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
      protected LeadPointD GetIntersectionWithReferencePoints()
      {
         // The highest point, straight above the center, of the outline through the reference
         // points.
         LeadPointD[] points = GetRotationReferencePoints();
         if (points == null)
            return LeadPointD.Empty;
         LeadPointD center = GetRotateCenterPoint();
         LeadPointD result = center;
         for (int i = 0; i < points.Length; i++)
         {
            LeadPointD a = points[i], b = points[(i + 1) % points.Length];
            if (a.X == b.X || (a.X - center.X) * (b.X - center.X) > 0)
               continue;
            double y = a.Y + (b.Y - a.Y) * (center.X - a.X) / (b.X - a.X);
            if (y < result.Y)
               result = new LeadPointD(center.X, y);
         }
         return result;
      }

      /// <summary>
      /// Starts the specified operation on the associated AnnObject.
      /// </summary>
      /// <param name="operation">The operation to start.</param>
      /// <param name="thumbIndex">Index of the thumb involved.</param>
      protected virtual bool StartWorking(AnnEditDesignerOperation operation, int thumbIndex)
      {
         // Returns true to report that the operation started, false when an Edit handler cancelled
         // it; derived designers can override this to refuse an operation.
         _operation = operation;
         _moveThumbIndex = thumbIndex;
         AnnEditDesignerEventArgs e = new AnnEditDesignerEventArgs(TargetObject, operation, AnnDesignerOperationStatus.Start);
         OnEdit(e);
         return !e.Cancel;
      }

      /// <summary>
      /// Processes the current operation.
      /// </summary>
      protected virtual bool Working()
      {
         _isModified = true;
         AnnEditDesignerEventArgs e = new AnnEditDesignerEventArgs(TargetObject, _operation, AnnDesignerOperationStatus.Working);
         OnEdit(e);
         return !e.Cancel;
      }

      /// <summary>
      /// Ends the current operation.
      /// </summary>
      protected virtual bool EndWorking()
      {
         StopWorking(AnnDesignerOperationStatus.End);
         return true;
      }

      private void StopWorking(AnnDesignerOperationStatus status)
      {
         OnEdit(new AnnEditDesignerEventArgs(TargetObject, _operation, status));
         _operation = AnnEditDesignerOperation.None;
         _dragOrigin = LeadPointD.Empty;
         ResetRotateThumbs();
      }

      /// <summary>
      /// Called when the associated AnnObject is edited.
      /// </summary>
      /// <param name="e">The event data.</param>
      protected virtual void OnEdit(AnnEditDesignerEventArgs e)
      {
         if (EditEventHandler != null)
            EditEventHandler(this, e);
      }

      /// <summary>
      /// Moves the associated AnnObject by the specified offset.
      /// </summary>
      /// <param name="offsetX">The offset X.</param>
      /// <param name="offsetY">The offset Y.</param>
      protected virtual void Move(double offsetX, double offsetY)
      {
         LeadMatrix matrix = new LeadMatrix();
         matrix.Translate(offsetX, offsetY);
         TargetObject.Transform(matrix);
      }

      /// <summary>
      /// Internal entry point, so code in this assembly can trigger the protected, overridable
      /// Move.
      /// </summary>
      internal void CallMove(double offsetX, double offsetY)
      {
         Move(offsetX, offsetY);
      }

      /// <summary>
      /// Snaps the target object to the grid.
      /// </summary>
      /// <param name="targetObject">The target object.</param>
      /// <param name="clipToContainer">True to keep the target object inside the container's bounds.</param>
      public virtual void SnapObjectToGrid(AnnObject targetObject, bool clipToContainer)
      {
         LeadRectD bounds = targetObject.GetBounds();
         SnapObjectToGrid(targetObject, new LeadPointD(bounds.X, bounds.Y), clipToContainer);
      }

      /// <summary>
      /// Moves the object so that its reference point lands on the grid and, when asked, its
      /// bounds stay inside the container.
      /// </summary>
      internal void SnapObjectToGrid(AnnObject targetObject, LeadPointD reference, bool clipToContainer)
      {
         LeadRectD bounds = targetObject.GetBounds();
         LeadPointD snapped = SnapPointToGrid(reference, false);
         if (clipToContainer)
         {
            // The bounds' top-left corner may go where the whole bounds still fit.
            LeadRectD clip = ClipRectangle;
            LeadPointD corner = ClipPoint(new LeadPointD(bounds.X + snapped.X - reference.X, bounds.Y + snapped.Y - reference.Y), new LeadRectD(clip.X, clip.Y, clip.Width - bounds.Width, clip.Height - bounds.Height));
            snapped = new LeadPointD(corner.X - bounds.X + reference.X, corner.Y - bounds.Y + reference.Y);
         }
         LeadMatrix matrix = new LeadMatrix();
         matrix.Translate(snapped.X - reference.X, snapped.Y - reference.Y);
         targetObject.Transform(matrix);
      }

      /// <summary>
      /// Invalidates the specified rectangle.
      /// </summary>
      /// <param name="rc">The rectangle to invalidate.</param>
      public override void Invalidate(LeadRectD rc)
      {
         // The area grows by the thumbs, and what was painted last is repainted with it.
         double buffer = ThumbsHitTestBuffer / GetScale();
         rc = LeadRectD.Inflate(rc, buffer, buffer);
         base.Invalidate(LeadRectD.Union(invalidateRect, rc));
         invalidateRect = rc;
      }

      /// <summary>
      /// Moves the specified thumb by the specified amount inside of this designer.
      /// </summary>
      /// <param name="thumbIndex">Index of the thumb to move.</param>
      /// <param name="offset">How much to move the thumb.</param>
      protected virtual void MoveThumb(int thumbIndex, LeadPointD offset)
      {
         // With the rotate modifier key held, the thumb turns the object instead.
         LeadPointD thumb = GetThumbLocations()[thumbIndex];
         LeadPointD moved = new LeadPointD(thumb.X + offset.X, thumb.Y + offset.Y);
         if ((AutomationControl.Keys & RotateModifierKey) != AnnKeys.None)
            Rotate(thumb, moved);
         else
            TargetObject.Points[thumbIndex] = moved;
      }

      /// <summary>
      /// Resets the rotation thumbs.
      /// </summary>
      public virtual void ResetRotateThumbs()
      {
         _rotateFirstPoint = LeadPointD.Empty;
         Invalidate(TargetObject.GetBounds());
      }

      /// <summary>
      /// Fired when a mouse or pointer is clicked up.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
      public override bool OnPointerUp(AnnContainer sender, AnnPointerEventArgs e)
      {
         base.OnPointerUp(sender, e);
         if (e.Button != AnnMouseButton.Left || _operation == AnnEditDesignerOperation.None)
            return false;
         // Returning true marks the pointer-up as handled, which ends this designer's handling of
         // the gesture.
         return EndWorking();
      }

      /// <summary>
      /// Fired when a mouse or pointer event is double clicked.
      /// </summary>
      public override bool OnPointerDoubleClick(AnnContainer sender, AnnPointerEventArgs e)
      {
         if (!TargetObject.HitTest(e.Location, ThumbsHitTestBuffer / GetScale()))
            return false;
         if (EditContent != null)
            EditContent(this, new AnnEditContentEventArgs(TargetObject));
         return true;
      }
   }
}
