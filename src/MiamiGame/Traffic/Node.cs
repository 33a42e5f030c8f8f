/*
 * Declares a traffic node component that adds nothing to MonoBehaviour.
 */
using UnityEngine;

namespace MiamiGame.Traffic
{
    public class Node : MonoBehaviour
    {
    }
}
