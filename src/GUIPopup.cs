/*
 * Draws a dropdown-style control: a button showing the selected item and, once clicked, a
 * one-column selection grid. Picking an item, or any mouse-up, hides the grid again.
 */
using UnityEngine;

public class GUIPopup {
	int selectedItemIndex = 0;
    bool isVisible = false;
    bool isClicked = false;
    GUIPopup current;

	public int List( Rect box, GUIContent[] items, GUIStyle boxStyle, GUIStyle listStyle ) {
		if( isVisible ) {
			var wasChanged = GUI.changed;
			selectedItemIndex = GUILayout.SelectionGrid( selectedItemIndex, items, 1, listStyle );
			// Comparing with the saved flag picks out changes made by the grid itself, so an
			// earlier control's change does not close the list.
			if( GUI.changed && !wasChanged ) current = null;
		}
		int id = GUIUtility.GetControlID( FocusType.Passive );
		var type = Event.current.GetTypeForControl( id );
		// This runs before the button check, so the button's own MouseUp click can still reopen
		// the list after this reset.
		if( type == EventType.MouseUp ) current = null;
		if( !isVisible && GUILayout.Button( items[selectedItemIndex] ) )
        {
            if (!isClicked)
            {
                current = this;
                isClicked = true;
            }
            else
                isClicked = false;
        }
		if( current == this ) isVisible = true;
        else
        {
            isVisible = false;
            isClicked = false;
        }
		return selectedItemIndex;
	}

	public int GetSelectedItemIndex() {
		return selectedItemIndex;
	}

	public void SetSelectedItemIndex( int val ) {
		selectedItemIndex = val;
	}
}
