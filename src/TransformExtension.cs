/*
 * Extension method that looks for a named transform among the direct children first, then searches
 * each child's subtree depth-first in child order.
 */
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public static class TransformExtension
{
    public static Transform FindChildByRecursive(this Transform aParent, string aName)
    {
        Transform result = aParent.Find(aName);
        if (result != null)
        {
            return result;
        }

        // The first match under the earliest child wins, and null comes back when nothing matches.
        foreach (Transform child in aParent)
        {
            result = FindChildByRecursive(child, aName);
            if (result != null)
            {
                return result;
            }
        }
        return null;
    }
}
