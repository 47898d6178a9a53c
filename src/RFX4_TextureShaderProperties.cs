/*
 * Serializable enum whose value names match texture property names in shaders.
 */
using System;



[Serializable]

public enum RFX4_TextureShaderProperties

{

    _MainTex,

    _DistortTex,

    _Mask,

    _Cutout,

    _CutoutTex,

    _Bump,

    _BumpTex,

    _EmissionTex

}
