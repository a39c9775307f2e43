// Stand-in for the host's automation control (the viewer): it records what the designers ask it
// to repaint and holds what they read from the host.
using System;
using System.Collections.Generic;

using Leadtools;

namespace Leadtools.Annotations.Core
{
   public class AnnAutomationControl : IAnnAutomationControl
   {
      public double Scale { get; set; } = 1;

      public AnnKeys Keys { get; set; }

      public IDictionary<Type, IAnnObjectRenderer> Renderers { get; } = new Dictionary<Type, IAnnObjectRenderer>();

      public List<LeadRectD> Invalidated { get; } = new List<LeadRectD>();

      public void Invalidate(LeadRectD rect) { Invalidated.Add(rect); }
   }
}
