#region

using System.ComponentModel;

#endregion

// ReSharper disable once CheckNamespace

// ReSharper disable once CheckNamespace
// ReSharper disable once InconsistentNaming
internal enum LayersEnum
{
    // ReSharper disable once MemberHidesStaticFromOuterClass
    // ReSharper disable InconsistentNaming
    [Description("2D/3D Plan")] Room = 1,

    [Description("Text")] Text = 2,

    [Description("Cables")] Cables = 3,

    [Description("Cubes")] Cubes = 4

    // ReSharper restore InconsistentNaming
}
