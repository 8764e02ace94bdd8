// Stands in for Unity (UnityEngine.Transform, RectTransform): position is the parent's position plus
// localPosition (no parent rotation or scale); rotations are kept as Euler angles.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public Quaternion localRotation { get; set; }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
			}
		}

		// In the order the children were parented; out of range throws, as in Unity.
		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Translate(Vector3 translation)
		{
			position += translation;
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = Quaternion.Euler(localRotation.eulerAngles + eulers);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// Hands this transform's place in the hierarchy and its values to the one that replaces it.
		internal void MoveTo(Transform next)
		{
			next.localPosition = localPosition;
			next.localScale = localScale;
			next.localRotation = localRotation;
			next.children = children;
			foreach (Transform child in children)
			{
				child.parentTransform = next;
			}
			next.parentTransform = parentTransform;
			if (parentTransform != null)
			{
				parentTransform.children[parentTransform.children.IndexOf(this)] = next;
			}
		}
	}

	public class RectTransform : Transform
	{
	}
}
