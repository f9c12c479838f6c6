using UnityEngine;

/// <summary>
/// Slides the dialogue panel it sits on. Callers set a, the y the panel slides to, before they
/// show it. Once cheak2 is set the panel slides back to the y it had at the start and stays there.
/// </summary>
public class Chat : MonoBehaviour
{
    public float a;
    public bool cheak2;

    RectTransform rectTransform;
    float startY;

    void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        if (rectTransform != null)
            startY = rectTransform.anchoredPosition.y;
    }

    void Update()
    {
        if (rectTransform == null)
            return;

        float target = cheak2 ? startY : a;
        Vector2 position = rectTransform.anchoredPosition;
        position.y = Mathf.Lerp(position.y, target, 10f * Time.deltaTime);
        rectTransform.anchoredPosition = position;
    }
}
