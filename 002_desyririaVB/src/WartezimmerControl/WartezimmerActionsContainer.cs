/*
 * Bundles a refresh action together with its can-refresh predicate.
 */
using System;

namespace de.syriria.VB.WartezimmerControl
{
    public class WartezimmerActionsContainer
    {
        public Predicate<object> CanRefresh { get; set; }
        public Action<object> Refresh { get; set; }
    }
}
