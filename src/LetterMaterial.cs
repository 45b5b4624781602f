/*
 * Holds one Material reference for this GameObject, set in the Inspector.
 */
using UnityEngine;

public class LetterMaterial : MonoBehaviour
{
    public Material letterMat;
}
