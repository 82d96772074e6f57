// Stand-in for the Unity engine (UnityEngine): a plain object model with only the members
// that the mod, the game's stand-in, the example and the tests call. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A copy, as Unity's Instantiate makes it
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        // Member-wise, with the [Serializable] class fields copied too
        internal virtual Object Copy()
        {
            // Array and List fields stay shared between the copy and the original in this stub,
            // unlike Unity's Instantiate, which gives the copy its own serialized arrays and
            // lists.
            Object copy = (Object)MemberwiseClone();
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                object value = field.GetValue(copy);
                if (value != null && type.IsClass && !type.IsArray && type.Assembly != typeof(object).Assembly
                    && !typeof(Object).IsAssignableFrom(type) && type.IsDefined(typeof(SerializableAttribute), false))
                {
                    field.SetValue(copy, typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null));
                }
            }
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class GameObject : Object
    {
        public Transform transform;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
        }

        // Runs the component's Awake, as Unity does
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
            {
                awake.Invoke(component, null);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            // The object's own transform is not in this list, so asking for a Transform gives null
            // here, while Unity's GetComponent returns the object's Transform.
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        // A GameObject with copies of its components
        internal override Object Copy()
        {
            // The clone keeps the original's name, and no Awake runs on its components, whereas
            // Unity's Instantiate adds a (Clone) suffix to the name and calls Awake on the clone's
            // scripts.
            GameObject copy = new GameObject(name);
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                Component componentCopy = (Component)component.Copy();
                componentCopy.gameObject = copy;
                copy.components.Add(componentCopy);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = Vector3.one;
        public Transform parent;

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        public static Vector3 back
        {
            get { return new Vector3(0f, 0f, -1f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator /(Vector3 a, float d)
        {
            return new Vector3(a.x / d, a.y / d, a.z / d);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // max is left out
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class TextAreaAttribute : Attribute
    {
    }
}
