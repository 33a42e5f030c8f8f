/*
 * Defines a component that requires a Node on the same object and has empty CloneNode, LinkNodes
 * and OnSceneGUI methods, plus RoadPoint, a position linked to other points and carrying LineCount
 * and SpeedLimit.
 */
using UnityEngine;

namespace MiamiGame.Traffic
{
    [RequireComponent(typeof(Node))]
    public class NodeHelper : MonoBehaviour
    {
        public void CloneNode()
        {
        }

        public void LinkNodes()
        {
        }

        public void OnSceneGUI()
        {
        }
    }

    public class RoadPoint
    {
        public Vector3 Point;
        public RoadPoint[] Links;

        public int LineCount;
        /// <summary>
        /// Starts at float.MaxValue rather than zero, so a point that is never set holds the
        /// largest possible limit.
        /// </summary>
        public float SpeedLimit = float.MaxValue;
    }
}
