using Xunit;

namespace Tests.Framework
{
    // Tests that share the engine stand-in and the framework's static state run one after another.
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
