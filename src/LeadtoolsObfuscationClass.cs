/*
 * Declares an empty internal class with no members.
 */
using System.Diagnostics.CodeAnalysis;

namespace Leadtools.Annotations.Designers
{
   /// <summary>
   /// Silences the CA1812 warning about internal classes that are never instantiated.
   /// </summary>
   [SuppressMessage("Microsoft.Performance", "CA1812")]
   internal class LeadtoolsObfuscationClass
   {
   }
}
