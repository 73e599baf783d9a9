// Stand-in for the Unity engine's built-in components (UnityEngine): transform, rendering, text,
// animation, particles, audio and cameras, as plain state that the host can print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Unlike Unity's, setting the parent keeps the local position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			if (relativeTo == Space.Self)
				localRotation = localRotation * Quaternion.Euler(eulers);
			else
				rotation = Quaternion.Euler(eulers) * rotation;
		}

		/// <summary>
		/// Only a direct child with exactly this name is found here; Unity's Transform.Find also
		/// takes a path such as a/b through grandchildren.
		/// </summary>
		public Transform Find(string childName) { return children.FirstOrDefault(c => c.name == childName); }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored in this stub, whereas a Unity texture has that size and its
		/// pixels.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Texture mainTexture;

		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		private Material[] mats = { new Material() };

		public bool enabled = true;

		public Material material { get { return mats[0]; } set { mats[0] = value; } }

		public Material[] materials { get { return mats; } }

		internal override Component CloneFor(GameObject target)
		{
			Renderer r = (Renderer)base.CloneFor(target);
			r.mats = mats.Select(m => m.Copy()).ToArray();
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";

		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>A sound plays from Play until Stop or, when not looping, until its clip's length has passed.</summary>
	public class AudioSource : Behaviour
	{
		private bool playing;
		private float startedAt;

		public AudioClip clip;

		public float volume = 1;

		public bool loop;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.time - startedAt < clip.length); } }

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
		}

		public void Stop() { playing = false; }
	}

	public class Camera : Behaviour
	{
		private Matrix4x4? projection;

		/// <summary>The camera being rendered, set only while its rendering callbacks run; null at any other time, as Unity documents.</summary>
		public static Camera current { get; internal set; }

		public static Camera main
		{
			get { return EngineHost.Live<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		public float fieldOfView = 60;

		public float depth;

		public float aspect = 16f / 9f;

		public float nearClipPlane = 0.3f;

		public float farClipPlane = 1000;

		public Matrix4x4 projectionMatrix
		{
			get { return projection?.Copy() ?? Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane); }
			set { projection = value.Copy(); }
		}

		/// <summary>World to camera space, where the camera looks down -z, as in Unity.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 m = Matrix4x4.TRS(transform.position, transform.rotation).inverse;
				for (int column = 0; column < 4; column++)
					m[2, column] = -m[2, column];
				return m;
			}
		}

		/// <summary>A ray from the screen point's x and y at the camera's depth, along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			// Unity's ray starts at the camera and passes through the screen point using the
			// camera's rotation and projection; this stub uses neither.
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}
}
