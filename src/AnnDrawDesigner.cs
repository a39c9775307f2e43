/*
 * Base for designers that create a new annotation by drawing it. StartWorking puts the target into
 * the container if needed and raises Draw with Start, Working raises it with Working, and the
 * operation finishes through EndWorking or Cancel. Each step goes through RaiseDraw, which records
 * the status, lets Draw handlers cancel, and repaints both where the object was and where it is
 * now. Cancel removes the object only when this designer was the one that added it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
	public abstract class AnnDrawDesigner : AnnDesigner
	{
		/// <summary>
		/// Target bounds as of the previous RaiseDraw. They are unioned with the new bounds so the
		/// area the object just left is repainted too.
		/// </summary>
		private LeadRectD _invalidateRect;
		private AnnDesignerOperationStatus _operationStatus;
		private EventHandler<AnnDrawDesignerEventArgs> _draw;
		/// <summary>
		/// Set only when StartWorking added the target, so Cancel never removes an object that was
		/// already in the container beforehand.
		/// </summary>
		private bool _isTargetObjectAdded;
		private bool _extendedMode;
		private AnnKeys _extendedModeModifierKey;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected AnnDrawDesigner(IAnnAutomationControl automationControl, AnnContainer container, AnnObject annObject)
			: base(automationControl, container, annObject)
		{
		}

		public AnnDesignerOperationStatus OperationStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _operationStatus;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Start()
		{
			base.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void End()
		{
			base.End();
		}

		public event EventHandler<AnnDrawDesignerEventArgs> Draw
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				_draw += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				_draw -= value;
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnDraw(AnnDrawDesignerEventArgs e)
		{
			if (_draw != null)
				_draw(this, e);
		}

		public virtual bool IsTargetObjectAdded
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isTargetObjectAdded;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool StartWorking()
		{
			// Adding only when absent avoids putting the same object into the container twice.
			if (!Container.Children.Contains(TargetObject))
			{
				Container.Children.Add(TargetObject);
				_isTargetObjectAdded = true;
			}
			// If a handler cancels the Start event, Cancel undoes the addition, raises Canceled
			// and ends the designer, and false tells the caller not to go on.
			if (!RaiseDraw(AnnDesignerOperationStatus.Start))
			{
				Cancel();
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool Working()
		{
			// Returns false when a handler cancelled this step; nothing in this class acts on that
			// result.
			return RaiseDraw(AnnDesignerOperationStatus.Working);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Cancel()
		{
			if (_isTargetObjectAdded)
			{
				Container.Children.Remove(TargetObject);
				_isTargetObjectAdded = false;
			}
			RaiseDraw(AnnDesignerOperationStatus.Canceled);
			End();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool EndWorking()
		{
			// The End event's Cancel flag is not checked: the operation always ends and true is
			// returned.
			RaiseDraw(AnnDesignerOperationStatus.End);
			End();
			return true;
		}

		/// <summary>
		/// Sets the status, raises Draw with it and repaints the object where it was and where it is
		/// now; false when a handler cancelled.
		/// </summary>
		private bool RaiseDraw(AnnDesignerOperationStatus status)
		{
			// The status is stored before handlers run, so a handler that reads OperationStatus
			// from the sender sees the new value.
			_operationStatus = status;
			AnnDrawDesignerEventArgs e = new AnnDrawDesignerEventArgs(TargetObject, status);
			OnDraw(e);
			LeadRectD bounds = TargetObject.GetBounds();
			// Example: an object moving from (0,0,10,10) to (5,5,10,10) invalidates (0,0,15,15) in
			// one call.
			Invalidate(LeadRectD.Union(_invalidateRect, bounds));
			_invalidateRect = bounds;
			return !e.Cancel;
		}

		public virtual bool ExtendedMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _extendedMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_extendedMode = value;
			}
		}

		public virtual AnnKeys ExtendedModeModifierKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _extendedModeModifierKey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_extendedModeModifierKey = value;
			}
		}

		protected virtual bool IsExtendedMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Extended mode is on when the flag is set, or when the control's current Keys
				// shares any bit with ExtendedModeModifierKey.
				return _extendedMode || (AutomationControl.Keys & _extendedModeModifierKey) != AnnKeys.None;
			}
		}
	}
}
