/*
 * An empty MonoBehaviour that adds no behaviour of its own when attached.
 */
using UnityEngine;

namespace UnityLibrary
{
    public class WindowAlwaysOnTop : MonoBehaviour
    {
    }
}
