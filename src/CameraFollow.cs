using UnityEngine;

/// <summary>
/// Smoothly follows the player, or target when it is set, inside a dead zone of xMargin and
/// yMargin, and zooms the perspective parallax camera and the main orthographic camera together.
/// </summary>
public class CameraFollow : MonoBehaviour {

    public Vector2 maxXAndY;
    public Vector2 minXAndY;
    private GameObject player;
    private GameObject cam;
    private GameObject mainCam;
    public bool zoomBool;
    public bool stopY;
    /// <summary>
    /// With stopY set, the camera eases toward this fixed height instead of following the target
    /// vertically.
    /// </summary>
    private const float DEFAULT_Y = -1.5f;
    private const float DEFAULT_CAP_MAX = 0.3f;
    private const float DEFAULT_CAP_MIN = 0.3f;
    /// <summary>
    /// Vertical offset added to the followed height only while stopY is false.
    /// </summary>
    public float cap;

    public GameObject target;       // A modifier avec le pnj a focus

    public float xMargin = 1f;      // Distance en X du joueur
    public float yMargin = 1f;      // Distance statique de la camera au sol
    public float xSmooth = 8f;      // Vitesse de la camera sur l'axe X
    public float ySmooth = 8f;      // Vitesse de la camera sur l'axe Y

    public float perspectiveZoomSpeed = 0.5f;     // Vitesse de zoom pour une camera persective
    public float orthoZoomSpeed = 0.5f;           // Vitesse de zoom pour une camera orthographique

    private void Awake () {
        player = GameObject.Find("Player");
        mainCam = GameObject.Find("Main Camera");
        cam = GameObject.Find("CameraParallax");
        zoomBool = false;   // Dézoomé au départ
        stopY = true;
        cap = DEFAULT_CAP_MAX;
    }

    bool CheckXMargin(GameObject cible) {
        // Returne true ou false
        return Mathf.Abs(transform.position.x - cible.transform.position.x) > xMargin;
    }

    bool CheckYMargin(GameObject cible) {
        // Returne true ou false
        return Mathf.Abs(transform.position.y - cible.transform.position.y) > yMargin;
    }

    //FixedUpdate pour multiple cibles (camera 3D)
    void FixedUpdate() {

        // A non-null target takes priority over the player each step; set it back to null to
        // return to the player.
        if (target != null) {
            Track(target);
        } else {
            Track(player);
        }

        // Zoom par Pinch
        zoomPinch();
    }

    // The wheel is read once per frame, as a physics step may come more or less often.
    void Update() {
        // Zoom par roulement de boule à la souris
        if (Input.GetAxis("Mouse ScrollWheel") != 0) {
            Zoom(Input.GetAxis("Mouse ScrollWheel"));
        }
    }

    // Set la cible 
    public void setTarget(GameObject c) {
        target = c;
    }

    void Track(GameObject cible) {

        float targetX = transform.position.x;
        float targetY = transform.position.y;

        if (CheckXMargin(cible)) {
            // Lerp factor is xSmooth * deltaTime, e.g. 8 * 0.02 = 0.16, so each physics step
            // covers 16% of the remaining gap; a factor of 1 or more snaps straight to the target.
            targetX = Mathf.Lerp(transform.position.x, cible.transform.position.x, xSmooth * Time.deltaTime);
        }

        // Outside the vertical margin the camera eases either toward the target or toward
        // DEFAULT_Y, depending on stopY.
        if (CheckYMargin(cible)) {
            if (!stopY) {
                targetY = Mathf.Lerp(transform.position.y, cible.transform.position.y + cap, ySmooth * Time.deltaTime);
            } else {
                targetY = Mathf.Lerp(transform.position.y, DEFAULT_Y, ySmooth * Time.deltaTime);
            }

        }

        // While following vertically, cap is already in the height eased toward, so it is not added
        // again on every step.
        transform.position = new Vector3(targetX, targetY, transform.position.z);
    }

    /// <summary>
    /// Since both caps equal 0.3 and cap starts at 0.3, neither cap branch ever changes it.
    /// </summary>
    void Zoom(bool zoomIn) {
        // zoom = true, dezoom = false
        if (zoomIn) {
            if (cap > DEFAULT_CAP_MAX) {
                cap -= 0.1f;
            }
            // Steps of 0.2 keep the size between about 12 and 16.875, and may overshoot either
            // bound by up to one step.
            if (cam.GetComponent<Camera>().orthographicSize > 12) {
                cam.GetComponent<Camera>().orthographicSize -= 0.2f;
            }
        } else {
            if (cap < DEFAULT_CAP_MIN) {
                cap += 0.1f;
            }
            if (cam.GetComponent<Camera>().orthographicSize < 16.875f) {
                cam.GetComponent<Camera>().orthographicSize += 0.2f;
            }
        }
    }

    /// <summary>
    /// Each wheel notch moves the field of view by 5 within about 100 to 115 and changes the main
    /// camera's size by 1.3 in the same direction, so both views zoom together; only the sign of z
    /// matters, not its size.
    /// </summary>
    void Zoom(float z) {
        if (z > 0 && cam.GetComponent<Camera>().fieldOfView > 100) {
            cam.GetComponent<Camera>().fieldOfView -= 5;
            mainCam.GetComponent<Camera>().orthographicSize -= 1.3f;
        }
        if (z < 0 && cam.GetComponent<Camera>().fieldOfView < 115) {
            cam.GetComponent<Camera>().fieldOfView += 5;
            mainCam.GetComponent<Camera>().orthographicSize += 1.3f;
        }
        
    }

    //Zoom view pinch phone
    void zoomPinch() {
        // Two touches are detected, but no zoom is applied yet.
        if (Input.touchCount == 2) {
        }
    }
}
