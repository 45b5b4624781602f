// Stand-in for the engine's render textures and blits: nothing is drawn; each blit and each temporary still held is recorded for the host.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public static RenderTexture GetTemporary(int width, int height)
		{
			var texture = new RenderTexture { width = width, height = height };
			EngineHost.HeldTemporaries.Add(texture);
			return texture;
		}

		public static void ReleaseTemporary(RenderTexture temp)
		{
			EngineHost.HeldTemporaries.Remove(temp);
		}
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
			Blit(source, dest, null);
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			EngineHost.Blits.Add(new EngineHost.Blit(source, dest, mat));
		}
	}
}
