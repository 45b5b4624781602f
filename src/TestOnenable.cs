/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Umeng;

public class TestOnenable : MonoBehaviour
{
    void Start()
    {
       
    }
    void Update()
    {
    }
}
