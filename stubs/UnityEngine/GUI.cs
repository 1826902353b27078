// Stand-in for the engine's immediate-mode GUI: each control drawn is recorded so the host can print the screen,
// and a pending click goes to the first button of the pass whose rect holds it.
namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop,
		ScaleToFit
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect position, string text)
		{
			Engine.Draw("button", text, position);
			return Engine.TakeClick(position);
		}

		public static void Box(Rect position, string text)
		{
			Engine.Draw("box", text, position);
		}

		public static void Label(Rect position, string text)
		{
			Engine.Draw("label", text, position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture", image == null ? "-" : image.name, position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}
	}
}
