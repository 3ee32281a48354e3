/*
 * Drives the loaded scene through scripted commands and checks where the main camera ends up, and
 * how mouse-wheel steps change the zoom of both cameras.
 */
using UnityEngine;
using Xunit;

// The camera follows and zooms.
public class CameraTests : GameTest {

    [Fact]
    public void CameraFollowsPlayerOutsideTheMarginOrItsTarget() {
        Transform cam = GameObject.Find("Main Camera").transform;
        Run("call Config enableControls", "goto 0.9 -10", "wait 1");
        // With the player at x 0.9 the camera stays at x 0, so a small move does not make it
        // follow.
        Assert.Equal(0, cam.position.x);
        Assert.Equal(-1.5f, cam.position.y, 2);
        Run("goto 20 -10", "wait 5");
        Assert.InRange(cam.position.x, 19, 20);
        Run("enter TriggerCam", "wait 3");
        Assert.InRange(cam.position.y, -9.7f, -9);
        // Retargeting moves the camera about 20 units further right; an empty target brings it
        // back to the player near x 20.
        Run("call \"Main Camera\" setTarget geant", "wait 3");
        Assert.InRange(cam.position.x, 39, 40);
        Run("call \"Main Camera\" setTarget", "wait 3");
        Assert.InRange(cam.position.x, 20, 21);
    }

    [Fact]
    public void WheelZoomsBothCamerasWithinBounds() {
        Camera parallax = Get<Camera>("CameraParallax");
        Camera main = Get<Camera>("Main Camera");
        Run("scroll 1");
        Assert.Equal(105, parallax.fieldOfView);
        Assert.Equal(15 - 1.3f, main.orthographicSize, 3);
        // Two more steps only reach 100 from 105, and four back steps stop at 115, so the zoom is
        // clamped at both ends.
        Run("scroll 1", "scroll 1");
        Assert.Equal(100, parallax.fieldOfView);
        Run("scroll -1", "scroll -1", "scroll -1", "scroll -1");
        Assert.Equal(115, parallax.fieldOfView);
        Assert.Equal(15 + 1.3f, main.orthographicSize, 3);
    }
}
