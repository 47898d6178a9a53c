// Stand-ins for asset-store behaviours (flight controller, camera effects, flocking, path mover, joystick, cameras, PlayMaker, LeanTween): the members the game calls, with no renderer or motion of their own; a flock keeps its number of children.
using UnityEngine;

public class HelicopterController : MonoBehaviour { }

public class RainCameraController : MonoBehaviour
{
	public void Play() { }
}

public class BloodRainCameraController : MonoBehaviour
{
	public void Attack(int amount) { }
}

public class FlockController : MonoBehaviour
{
	public float _minSpeed = 6;
	public float _maxSpeed = 10;
	public int _childAmount = 5;
	public GameObject childPrefab;
	int filledTo;

	/// <summary>Keeps _childAmount children: each time the amount is set anew, adds copies of the child prefab at the flock's place up to it.</summary>
	void Update()
	{
		if (_childAmount == filledTo) return;
		while (childPrefab != null && transform.childCount < _childAmount)
			Instantiate(childPrefab, transform.position, transform.rotation).transform.SetParent(transform);
		filledTo = _childAmount;
	}
}

public class FlockChild : MonoBehaviour { }

public class PathManager : MonoBehaviour { }

public class hoMove : MonoBehaviour
{
	public PathManager pathContainer;
}

public class FollowTargetCamera : MonoBehaviour { }

namespace EVP
{
	public class VehicleCameraController : MonoBehaviour { }
}

namespace CnControls
{
	public class SimpleJoystick : MonoBehaviour { }
}

namespace HutongGames.PlayMaker { }

public static class LeanTween
{
	/// <summary>Moves the object's y to the value (no tween over time here).</summary>
	public static void moveY(GameObject gameObject, float to, float time)
	{
		var p = gameObject.transform.position;
		gameObject.transform.position = new Vector3(p.x, to, p.z);
	}
}
