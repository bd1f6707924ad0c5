// Stand-in for UnityEngine.MonoBehaviour, its message lifecycle, coroutines and Invoke (Unity is not available here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken;
        internal bool _started;
        internal readonly List<Coroutine> _coroutines = new List<Coroutine>();
        internal readonly List<InvokeEntry> _invokes = new List<InvokeEntry>();

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            _coroutines.Add(co);
            co.Advance();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Lifecycle.FindMethod(GetType(), methodName);
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return StartCoroutine(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in _coroutines.ToArray())
            {
                co.Stop();
            }
        }

        // ---- Invoke ----
        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // The lookup here also accepts a method with one parameter, which Lifecycle.Call then
            // invokes with a null argument; Unity's Invoke calls only parameterless methods.
            MethodInfo m = Lifecycle.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            _invokes.Add(new InvokeEntry { Method = m, Due = Time.time + time, Rate = repeatRate });
        }

        public void CancelInvoke()
        {
            _invokes.Clear();
        }

        internal void RunInvokes()
        {
            foreach (InvokeEntry e in _invokes.ToArray())
            {
                if (e.Due > Time.time || !_invokes.Contains(e) || _destroyed)
                {
                    continue;
                }
                if (e.Rate > 0f)
                {
                    e.Due += e.Rate;
                }
                else
                {
                    _invokes.Remove(e);
                }
                Lifecycle.Call(this, e.Method);
            }
        }

        internal class InvokeEntry
        {
            public MethodInfo Method;
            public float Due;
            public float Rate;
        }
    }

    // Unity messages found by reflection on the user type (private or public, base types included).
    internal static class Lifecycle
    {
        private static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

        public static MethodInfo FindMethod(Type type, string name)
        {
            lock (_methods)
            {
                if (_methods.TryGetValue((type, name), out MethodInfo found))
                {
                    return found;
                }
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                        .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
                    if (found != null)
                    {
                        break;
                    }
                }
                _methods[(type, name)] = found;
                return found;
            }
        }

        public static void CallMessage(Object o, string name, object arg = null)
        {
            MethodInfo m = FindMethod(o.GetType(), name);
            if (m != null)
            {
                Call(o, m, arg);
            }
        }

        public static void Call(Object o, MethodInfo m, object arg = null)
        {
            try
            {
                object r = m.Invoke(o, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator routine && o is MonoBehaviour mb && mb.gameObject.activeInHierarchy)
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        public static Component AddComponent(GameObject go, Type type, bool fill)
        {
            if (go._destroyed)
            {
                throw new MissingReferenceException("The object of type 'GameObject' has been destroyed.");
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(go.transform is RectTransform))
                {
                    Transform.ReplaceWithRect(go);
                    return go.transform;
                }
                return go.transform;
            }
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
            {
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && go.GetComponent(t) == null)
                    {
                        // An abstract requirement is met by the type that the editor would add (as for placeholders).
                        AddComponent(go, t == typeof(TMPro.TMP_Text) ? typeof(TMPro.TextMeshProUGUI) : t == typeof(UI.Graphic) ? typeof(UI.Image) : t, fill);
                    }
                }
            }
            if (EngineHost.Building)
            {
                return CreateComponent(go, type);
            }
            Component c = null;
            EngineHost.RunDeferred(() =>
            {
                c = CreateComponent(go, type);
                Placeholders.Fill(c, go._placeholderDepth);
            });
            if (go.activeInHierarchy)
            {
                Awaken(c);
            }
            return c;
        }

        // Makes the component object and runs its constructor with gameObject already set; no messages.
        public static Component CreateComponent(GameObject go, Type type)
        {
            var c = (Component)RuntimeHelpers.GetUninitializedObject(type);
            c._gameObject = go;
            go._components.Add(c);
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null)
            {
                throw new MissingMethodException(type.FullName + " has no parameterless constructor");
            }
            try
            {
                ctor.Invoke(c, null);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            if (c is MonoBehaviour mb)
            {
                EngineHost.Behaviours.Add(mb);
            }
            return c;
        }

        // Awake (once) and OnEnable for a component on an active object.
        public static void Awaken(Component c)
        {
            if (c._destroyed)
            {
                return;
            }
            if (c is MonoBehaviour mb)
            {
                if (!mb._awoken)
                {
                    mb._awoken = true;
                    CallMessage(mb, "Awake");
                }
                if (mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.SetEnabledState(true);
                }
            }
            else if (c is Behaviour b && b.enabled)
            {
                b.SetEnabledState(true);
            }
        }

        // Called when go's activeInHierarchy flipped; walks its subtree (children whose own state keeps them inactive are skipped).
        public static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (EngineHost.Building && nowActive)
            {
                return;
            }
            foreach (Component c in go._components.ToArray())
            {
                if (nowActive)
                {
                    Awaken(c);
                }
                else if (c is Behaviour b)
                {
                    b.SetEnabledState(false);
                    if (c is MonoBehaviour mb)
                    {
                        mb.StopAllCoroutines();
                    }
                }
            }
            foreach (Transform child in go.transform._children.ToArray())
            {
                if (child._gameObject._activeSelf && !child._gameObject._destroyed)
                {
                    ActivationChanged(child._gameObject, nowActive);
                }
            }
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
