/*
 * Wraps a Docs object as a popup whose size comes from doc.size. After drawing the content, it
 * resizes the height to the bottom of the last laid-out element plus a 15 px margin, which the
 * next GetWindowSize call then returns.
 */
using UnityEngine;
using UnityEditor;

namespace Ralsatix
{
    public class Documentation_Popup : PopupWindowContent
    {
        public Docs doc;
        
        public override Vector2 GetWindowSize()
        {
            return doc.size;
        }

        public override void OnGUI(Rect rect)
        {
            EditorGUI.indentLevel++;
            
            doc.content();

            EditorGUI.indentLevel--;

            var last_rect = GUILayoutUtility.GetLastRect();

            // Very small values come from events where layout has not placed anything yet, and
            // using them would collapse the popup.
            if (last_rect.yMax > 1)
            {
                doc.size.y = last_rect.yMax + 15; 
            }
        }

        public static void show(Rect rect, Docs docs)
        {
            var popup = new Documentation_Popup();

            popup.doc = docs;
            
            PopupWindow.Show(rect, popup);
        }
    }
}
