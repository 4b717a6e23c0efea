using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick that PlayerMove reads. A pointer dragged Radius pixels or more from the stick's
/// centre gives full deflection; letting go recentres it.
/// </summary>
public class NewJoyStick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{

    public float Radius = 100f;

    float horizontal;

    public void OnPointerDown(PointerEventData data)
    {
        OnDrag(data);
    }

    public void OnDrag(PointerEventData data)
    {
        horizontal = Mathf.Clamp((data.position.x - transform.position.x) / Radius, -1f, 1f);
    }

    public void OnPointerUp(PointerEventData data)
    {
        horizontal = 0f;
    }

    /// <summary>Left-right deflection from -1 to 1.</summary>
    public float Horizontal()
    {
        return horizontal;
    }
}
