/*
 * Declares an empty MonoBehaviourTool subclass with no behaviour of its own.
 */
namespace RocketFootball.Tests
{
    using System;
    using org.ElvoMex.Core;

    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using Random = UnityEngine.Random;

    public class FootballTest : MonoBehaviourTool
    {
    }
}
