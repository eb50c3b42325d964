/*
 * Declares an empty MonoBehaviour, so adding it to a GameObject adds no behaviour.
 */
using UnityEngine;

public class SortingLayerExposed : MonoBehaviour {

}
