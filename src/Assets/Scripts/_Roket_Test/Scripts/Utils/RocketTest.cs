/*
 * Declares a MonoBehaviourTool subclass with no members of its own.
 */
using org.ElvoMex.Core;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools.DateTimes;
using UnityEngine;

namespace RocketGame.Tests
{
    public class RocketTest : MonoBehaviourTool
    {
        
    }
}
