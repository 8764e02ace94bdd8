// Stands in for 2DxFX's lightning bolt sprite effect: nothing is drawn; the scripts switch it on and off.
using UnityEngine;

public class _2dxFX_LightningBolt : Behaviour
{
}
