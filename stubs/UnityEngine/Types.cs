// Stand-in for Unity's value types, built-in components and UI components (no renderer, sound or physics device here).
using System;
using System.Collections;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var diff = target - current;
			float distance = diff.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + diff * (maxDistanceDelta / distance);
		}
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Rotation that turns the forward axis (z) toward the direction, with no roll.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z), pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			double cy = Math.Cos(yaw / 2), sy = Math.Sin(yaw / 2), cp = Math.Cos(pitch / 2), sp = Math.Sin(pitch / 2);
			return new Quaternion((float)(cy * sp), (float)(sy * cp), (float)(-sy * sp), (float)(cy * cp));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public class AudioClip : Object { }

	/// <summary>No sound device: Play and PlayOneShot mark the source playing.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out var v) && v; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public bool Play() { return isPlaying = true; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component { }

	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public Collider collider { get; private set; }
	}

	public class CanvasRenderer : Component
	{
		float alpha = 1;
		public void SetAlpha(float alpha) { this.alpha = alpha; }
		public float GetAlpha() { return alpha; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);

		/// <summary>Fades the CanvasRenderer's alpha to the value over the duration.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			var renderer = GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
			StartCoroutine(Fade(renderer, renderer.GetAlpha(), alpha, duration, ignoreTimeScale));
		}

		IEnumerator Fade(CanvasRenderer renderer, float from, float to, float duration, bool ignoreTimeScale)
		{
			for (float t = 0; t < duration; )
			{
				yield return null;
				t += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
				renderer.SetAlpha(from + (to - from) * Math.Min(1, t / duration));
			}
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public bool IsInteractable() { return interactable; }
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
