using UnityEngine;

/// <summary>
/// The effect also runs in the editor outside Play mode.
/// </summary>
[ExecuteInEditMode]
public class BlackAndWhite : MonoBehaviour
{
    [SerializeField]
    private Material BlackWhiteMaterial;

    /// <summary>
    /// Unity calls this after the camera renders. dest must be written on every path, which is why
    /// the missing-material case still copies src across.
    /// </summary>
    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (BlackWhiteMaterial == null)
        {
            Graphics.Blit(src, dest);
            return;
        }

        // Temporaries match the source size so each blit copies pixel for pixel.
        int w = src.width;
        int h = src.height;
        //Direct Blit the screen image to a RenderTexture so it can be used for 
        //additional Post Processing
        RenderTexture rt1 = RenderTexture.GetTemporary(w, h);
        Graphics.Blit(src, rt1);

        //We want another RenderTexture for the Pass 1 of the effect the texture sizes are
        //the same so get another one.
        RenderTexture rt2 = RenderTexture.GetTemporary(w, h);
        //Always with post processing you bind the previous result then the material pass.
        //In this case we pass our effect material to perform the desaturation
        //effect in Pass 1.
        Graphics.Blit(rt1, rt2, BlackWhiteMaterial);

        //Release the first render texture since at this point it is not
        //needed since we are not using this in the next pass.
        RenderTexture.ReleaseTemporary(rt1);
        //Bring the second render texture to the front of the pass sequence.
        rt1 = rt2;

        //Without releasing or passing anything back to the destination the full screen should 
        //now be desaturated.
        Graphics.Blit(rt1, dest);
        //The guard again means we are done with the RenderTexture so need to release it.
        RenderTexture.ReleaseTemporary(rt1);
    }
}
