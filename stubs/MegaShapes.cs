// Stand-in for MegaShapes: the loft walker's place along the road, which the scripts set.
using UnityEngine;

public class MegaWalkLoft : MonoBehaviour { public float alpha, crossalpha; }

public class MegaLoftLayerScatter : MonoBehaviour { }
