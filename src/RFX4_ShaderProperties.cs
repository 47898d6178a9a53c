/*
 * Serializable enum whose value names match shader property names, underscores included.
 */
using System;



[Serializable]

public enum RFX4_ShaderProperties

{

    _TintColor,

    _Cutoff,

    _Color,

    _EmissionColor,

    _MaskPow,

    _Cutout,

    _Speed,

    _BumpAmt

}
