// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, SerializeField): only the members the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    //シーンに保存されるprivateフィールドの印
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        public string name;

        //コンポーネントのGameObjectごと複製し，複製側の同じコンポーネントを返す
        public static T Instantiate<T>(T original) where T : Component
        {
            // The copy shares reference fields with the original and no Awake runs on it, whereas
            // Unity calls Awake on the clone's scripts.
            GameObject copy = new GameObject(original.gameObject.name + "(Clone)");
            T match = null;
            foreach (Component component in original.gameObject.components)
            {
                Component clone = copy.add((Component)component.MemberwiseClone());
                if (component == original)
                {
                    match = (T)clone;
                }
            }
            return match;
        }

        //GameObjectなら全コンポーネントを，コンポーネントならそれをGameObjectから外す
        public static void Destroy(Object obj)
        {
            // Takes effect at once, whereas Unity destroys objects at the end of the frame.
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                gameObject.components.Clear();
            }
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)add(new T());
        }

        internal Component add(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        //各スクリプトのメソッドを名前で呼ぶ（privateも，引数なしのメソッドも）
        public void SendMessage(string methodName, object value = null)
        {
            // A missing method is skipped silently, whereas Unity by default logs an error when
            // nothing receives the message.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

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
}
