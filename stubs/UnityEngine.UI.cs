// Stand-in for the engine's UI types (UnityEngine.UI), the pointer events (UnityEngine.EventSystems)
// and UnityEngine.Events: plain state that the scripts set and the host prints; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public float alpha = 1f;

		/// <summary>Sets the alpha at once: there is no renderer to fade.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			this.alpha = alpha;
		}
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Slider : MonoBehaviour
	{
	}
}

namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
