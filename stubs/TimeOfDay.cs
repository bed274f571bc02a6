// Stand-in for Time of Day: the sky's time of day, which the scene sets.
using UnityEngine;

public class TOD_Sky : MonoBehaviour { public TOD_CycleParameters Cycle = new TOD_CycleParameters(); }

public class TOD_CycleParameters { public float TimeOfDay; }

public class TOD_Animation : MonoBehaviour { }

public class TOD_Time : MonoBehaviour { }

public class TOD_Weather : MonoBehaviour { }
