/*
 * Serializable settings for one effect: a prefab, a time in seconds, sorting layer and order, a
 * transform, and editor foldout flags.
 */
using UnityEngine;

[System.Serializable]
public class EffectData
{
    public float m_fTimeSec;
    public GameObject m_goEffect;

    public int m_SortingLayerID = 0;
    public int m_SortingOrder = 0;

    public bool m_bFoldoutOpen = true;
    public bool m_bTransformFoldout = true;
    public Vector3 m_goPos = new Vector3(0.0f, 0.0f, 0.0f);
    public Vector3 m_goRotation = new Vector3(0.0f, 0.0f, 0.0f);
    /// <summary>
    /// Scale defaults to one, while position and rotation default to zero.
    /// </summary>
    public Vector3 m_goScale = new Vector3(1.0f, 1.0f, 1.0f);

    public bool m_bSortingFoldout = true;
}
