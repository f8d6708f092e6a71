using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

/// <summary>
/// Higher number means higher quality, so values compare in order.
/// </summary>
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}
