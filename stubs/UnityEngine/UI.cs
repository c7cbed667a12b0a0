// Stand-in for the Unity engine: the UI components (UnityEngine.UI), pointer events
// (UnityEngine.EventSystems) and the scene manager's namespace (UnityEngine.SceneManagement).
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { }

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic { }

	public class Slider : Behaviour
	{
		public float minValue = 0f;
		public float maxValue = 1f;
		float current;

		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
	}

	public interface IEventSystemHandler { }

	public interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts load scenes through Application; this namespace only has to exist.</summary>
	public static class SceneManager { }
}
