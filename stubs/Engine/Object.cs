// Stand-in for the Unity engine's base Object (destroy, instantiate, null semantics) and its script attributes.
using System;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName = "";

		public virtual string name
		{
			get { return this.objectName; }
			set { this.objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			if (!Alive(obj))
			{
				return;
			}
			Engine.ScheduleDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (Alive(go))
			{
				go.transform.root.gameObject.keepOnLoad = true;
			}
		}

		/// <summary>
		/// Only a GameObject can be copied: any other Object throws an InvalidCastException, while
		/// Unity also clones a component (with its GameObject) or an asset.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Engine.Clone((GameObject)original);
		}

		internal Object ShallowCopy()
		{
			return (Object)this.MemberwiseClone();
		}

		internal static bool Alive(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !Alive(a);
			bool bNull = !Alive(b);
			if (aNull || bNull)
			{
				return aNull && bNull && ((object)a == null || (object)b == null || ReferenceEquals(a, b));
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object ? this == (Object)o : (o == null && !Alive(this));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return this.name + " (" + this.GetType().FullName + ")";
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
