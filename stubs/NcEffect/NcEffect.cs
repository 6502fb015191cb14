// NcEffect stand-in: replaces the NcEffect package's effect scripts for this project; they keep their speed and animate nothing.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	public float effectSpeed = 1f;

	public void OnUpdateEffectSpeed(float speed, bool runtime) { effectSpeed = speed; }
}

public class NcEffectAniBehaviour : NcEffectBehaviour
{
	public void ResetAnimation() { }
}

public class NcUvAnimation : NcEffectAniBehaviour
{
}

public class NcCurveAnimation : NcEffectAniBehaviour
{
}

public class NcRotation : NcEffectBehaviour
{
	public void Reset() { }
}
