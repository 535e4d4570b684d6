// Stand-in for the UI kit's UIPanel, UILabel and TweenAlpha: only the members the scripts use.
// The tween does its work: it fades the UIPanel on its own object over its duration.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1;
}

public class UILabel : MonoBehaviour
{
    public string text;
    public float alpha = 1;
}

public class TweenAlpha : MonoBehaviour
{
    public float duration = 1;
    float direction;

    public void PlayForward()
    {
        direction = 1;
    }

    public void PlayReverse()
    {
        direction = -1;
    }

    void Update ()
    {
        UIPanel panel = GetComponent<UIPanel>();
        panel.alpha = Math.Clamp(panel.alpha + direction * Time.deltaTime / duration, 0, 1);
    }
}
