/*
 * Empty MonoBehaviour with no fields and no behavior.
 */
using UnityEngine;

namespace org.ElvoMex.Tools.Tests
{
    public class TestTimeScaler : MonoBehaviour
    {
    }
}
