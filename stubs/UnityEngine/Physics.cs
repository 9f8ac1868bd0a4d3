// Stand-in for the Unity engine's physics (not the engine): sphere colliders, rays and trigger messages;
// only the members the scripts call.
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>A sphere of the given radius around its transform's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		static List<Collider> Live()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled).ToList();
		}

		/// <summary>The nearest collider the ray enters within maxDistance; one it starts inside is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float best = maxDistance;
			var d = N.Vector3.Normalize(direction.Num);
			foreach (var c in Live())
			{
				var toCentre = c.transform.position.Num - origin.Num;
				float along = N.Vector3.Dot(toCentre, d), r2 = c.radius * c.radius;
				float miss2 = toCentre.LengthSquared() - along * along;
				if (toCentre.LengthSquared() <= r2 || miss2 > r2) continue;
				float t = along - (float)System.Math.Sqrt(r2 - miss2);
				if (t < 0 || t > best) continue;
				best = t;
				hitInfo.transform = c.transform;
			}
			return !(hitInfo.transform is null);
		}

		/// <summary>One physics step: trigger messages to the scripts of both objects of each overlapping pair.</summary>
		internal static void Step(ref HashSet<(Collider, Collider)> contacts)
		{
			var live = Live();
			var touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if ((a.isTrigger || b.isTrigger) && N.Vector3.Distance(a.transform.position.Num, b.transform.position.Num) < a.radius + b.radius)
						touching.Add((a, b));
				}
			foreach (var p in touching) Tell(p, contacts.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var p in contacts) if (!touching.Contains(p)) Tell(p, "OnTriggerExit");
			contacts = touching;
		}

		static void Tell((Collider a, Collider b) p, string message)
		{
			foreach (var s in p.a.gameObject.GetComponents<MonoBehaviour>()) Engine.Send(s, message, p.b);
			foreach (var s in p.b.gameObject.GetComponents<MonoBehaviour>()) Engine.Send(s, message, p.a);
		}
	}
}
