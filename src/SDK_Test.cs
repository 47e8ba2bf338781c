/*
 * Persistent holder for the SDK test UI: the last awakened instance is exposed through Instance
 * and survives scene loads. On wake it points its canvas at the main camera's UI camera when both
 * exist, and Show and Hide toggle the whole object.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;

public class SDK_Test : MonoBehaviour
{
    private static SDK_Test _m_instance;

    public static SDK_Test Instance
    {
        get
        {
            return _m_instance;
        }
    }

    public Canvas canvas;

    void Awake()
    {
        _m_instance = this;
        DontDestroyOnLoad(this.gameObject);
        if (canvas != null)
        {
            WCGMainCameraMono _mainCameraMono = _AALMonoMain.instance as WCGMainCameraMono;
            if (_mainCameraMono != null && _mainCameraMono.uiCamera != null)
            {
                canvas.worldCamera = _mainCameraMono.uiCamera;
            }
        }
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        _m_instance = null;
    }
}
