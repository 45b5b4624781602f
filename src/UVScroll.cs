/*
 * Writes the object's local x and y into the material's _offset every frame, even in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UVScroll : MonoBehaviour
{
	public Material material;
	void Update ()
	{
		material.SetVector ("_offset", new Vector4 (transform.localPosition.x, transform.localPosition.y, 0, 0));
	}
}
