/*
 * Bit flags for unchanged and changed tracking; OR-ing both gives 3.
 */
using System;

namespace GarteZa.Logistics.Entities
{
    [Flags()]
    public enum TrackingPolicy
    {
        TrackingUnchanged = 1,
        TrackingChanged = 2
    }
}
