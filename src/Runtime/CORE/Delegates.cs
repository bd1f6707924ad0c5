/*
 * Declares delegate types: two that take a float delta time, and void event handlers with one to
 * six contravariant parameters.
 */
namespace org.ElvoMex.Core
{
    public delegate void DUpdate(float deltaTime);
    /// <summary>
    /// This has the same signature as DUpdate but is a distinct type, so neither converts to the
    /// other without wrapping.
    /// </summary>
    public delegate void TimeAction(float deltaTime);

    public delegate void DEventMethod<in T>(T a);
    public delegate void DEventMethod<in A, in B>(A a, B b);
    public delegate void DEventMethod<in A, in B, in C>(A a, B b, C c);
    public delegate void DEventMethod<in A, in B, in C, in D>(A a, B b, C c, D d);
    public delegate void DEventMethod<in A, in B, in C, in D, in E>(A a, B b, C c, D d, E e);
    public delegate void DEventMethod<in A, in B, in C, in D, in E, in F>(A a, B b, C c, D d, E e, F f);
}
