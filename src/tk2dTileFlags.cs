using UnityEngine;

/// <summary>
/// Each flag is its own bit (1 &lt;&lt; 24 = 16777216), so flags combine with |. None is 0.
/// </summary>
[System.Flags] 
/// <summary>
/// Tile flags.  Available for painting, can be stored on a per cell basis.
/// </summary>
public enum tk2dTileFlags
{
	None 	= 0,
    FlipX   = 1 << 24,
    FlipY   = 1 << 25,
    Rot90   = 1 << 26
}
