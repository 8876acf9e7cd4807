/*
 * In the editor only, draws a debug line from this object to the sibling whose name ends in the
 * next number (such as "Point_3" to "Point_4"). It copies this object's material color onto that
 * sibling and hands it the show flag, so the sibling does the same on its own gizmo pass.
 */
#define DEBUG
#define DEBUG_OUTPUT

using System;
using UnityEngine;

public class DrawLineToNext : MonoBehaviour
{
    #region public

    public bool show = false;

    #endregion public

    #region private

    AIDriverController aiDriverController;
    Color color = Color.cyan;

    #endregion private

    public void OnDrawGizmos()
    {
        if (Application.isPlaying == false)
        {
            color = this.renderer.sharedMaterial.color;

            string thisName = this.gameObject.name;
            int lastUnderscore = thisName.LastIndexOf("_");
            // Names without an underscore have no successor, so nothing is drawn.
            if (lastUnderscore < 0)
            {
                return;
            }
            string prefix = thisName.Substring(0, lastUnderscore);
            string suffix = thisName.Substring(lastUnderscore + 1);
            int index;
            if (Int32.TryParse(suffix, out index))
            {
                // "Wp_07" parses to 7 and becomes "Wp_8", so zero-padded names are not matched.
                index++;
                string nextName = prefix + "_" + index;
                Transform next = this.gameObject.transform.parent.FindChild(nextName);
                if (next != null)
                {
                    if (show)
                    {
                        next.renderer.sharedMaterial.color = this.renderer.sharedMaterial.color;
                        Debug.DrawLine(this.transform.position, next.position, color);
                    }
                    DrawLineToNext drawLine = next.gameObject.GetComponent<DrawLineToNext>();
                    if (drawLine != null)
                    {
                        drawLine.show = show;
                    }
                }
            }
        }
    }
}
