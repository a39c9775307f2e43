using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Designers
{
	/// <summary>
	/// Adds the drawing life cycle: StartWorking, Working and EndWorking, plus an operation status
	/// and a Draw event reporting progress.
	/// </summary>
	public abstract class AnnDrawDesigner : AnnDesigner
	{
		private LeadRectD _invalidateRect;
		private AnnDesignerOperationStatus _operationStatus;
		/// <summary>
		/// Backing delegate for the Draw event, which subscribers reach through the explicit add
		/// and remove accessors.
		/// </summary>
		private EventHandler<AnnDrawDesignerEventArgs> _draw;
		/// <summary>
		/// Records whether the target object has been placed in the container, which lets Cancel
		/// and End tell a drawn object apart from one never added.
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
				return default(AnnDesignerOperationStatus);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Start()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void End()
		{
		}

		public event EventHandler<AnnDrawDesignerEventArgs> Draw
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		/// <summary>
		/// The argument is not checked for null, so callers must pass a non-null event args object.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnDraw(AnnDrawDesignerEventArgs e)
		{
		}

		public virtual bool IsTargetObjectAdded
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool StartWorking()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool Working()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Cancel()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool EndWorking()
		{
			return true;
		}

		public virtual bool ExtendedMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		/// <summary>
		/// The key that, together with ExtendedMode, decides IsExtendedMode for the current input.
		/// </summary>
		public virtual AnnKeys ExtendedModeModifierKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return default(AnnKeys);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		protected virtual bool IsExtendedMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}
	}
}
