/*
 * Keeps buildingCamera matched to the controller's controlCamera every frame, copying position,
 * rotation and local scale, and skips the copy while either camera is unassigned.
 */
using UnityEngine;
using SLGGame;

//建筑Camera
public class BuildingCameraMono : MonoBehaviour {
    public Camera buildingCamera;//建筑Camera

    private void Update()
    {
        if (null != buildingCamera && null != WCGCameraController.instance.controlCamera)
        {
                buildingCamera.transform.position = WCGCameraController.instance.controlCamera.transform.position;
                buildingCamera.transform.rotation = WCGCameraController.instance.controlCamera.transform.rotation;
                // localScale is copied as a local value, while position and rotation are world
                // values.
                buildingCamera.transform.localScale = WCGCameraController.instance.controlCamera.transform.localScale;
        }
    }
}
