// Stand-in for the Unity engine's UI (UnityEngine.UI), its events (UnityEngine.Events) and the click
// of its event system (UnityEngine.EventSystems). It is not Unity: nothing is drawn; the controls
// hold their values and raise their events as the game's scripts expect.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call) { calls += call; }
		public void Invoke() { calls?.Invoke(); }
	}

	public class UnityEvent<T0>
	{
		UnityAction<T0> calls;

		public void AddListener(UnityAction<T0> call) { calls += call; }
		public void Invoke(T0 arg0) { calls?.Invoke(arg0); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}

namespace UnityEngine
{
	public class CanvasRenderer
	{
		float alpha = 1;

		public void SetAlpha(float alpha) { this.alpha = alpha; }
		public float GetAlpha() => alpha;
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();
		public Color color { get; set; }

		/// <summary>There is no renderer, so the fade lands at once.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic { }

	public class Button : MonoBehaviour, IPointerClickHandler
	{
		public bool interactable { get; set; } = true;
		public UnityEvent onClick { get; } = new UnityEvent();

		/// <summary>A click reaches the listeners only while the button is active and interactable.</summary>
		public void OnPointerClick(PointerEventData eventData)
		{
			if (gameObject.activeInHierarchy && interactable)
				onClick.Invoke();
		}
	}

	public class Toggle : MonoBehaviour
	{
		bool on = true;
		public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool>();
		public bool isOn { get => on; set { if (on != value) onValueChanged.Invoke(on = value); } }
	}

	public class Dropdown : MonoBehaviour
	{
		int current;
		public UnityEvent<int> onValueChanged { get; } = new UnityEvent<int>();
		public int value { get => current; set { if (current != value) onValueChanged.Invoke(current = value); } }
	}

	public class Slider : MonoBehaviour
	{
		float current;
		public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();
		public float value { get => current; set { if (current != value) onValueChanged.Invoke(current = value); } }
	}
}
