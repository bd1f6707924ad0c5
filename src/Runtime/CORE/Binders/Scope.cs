/*
 * Lists three scope kinds. Model is zero, so an unassigned Scope reads as Model.
 */
namespace org.ElvoMex.Core
{
    public enum Scope
    {
        Model,
        Global,
        Scope,
    }
}
