#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

/// <summary>
/// Only SIZE_SMALL is set explicitly; the rest follow as 1, 2 and 3.
/// </summary>
public enum AN_PlusBtnSize {
    SIZE_SMALL = 0,
    SIZE_MEDIUM,
    SIZE_TALL,
    SIZE_STANDARD
}


public enum AN_PlusBtnAnnotation {
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2
}
