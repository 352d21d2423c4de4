/*
 * One webcam for WebCamStreamer: StartStream plays a WebCamTexture of the camera at the asked size
 * and frame rate, StopStream stops it. WebCamStreamer stops every camera on disconnect, also those
 * never started.
 */
using UnityEngine;

public class RemoteWebCamDevice
{
    WebCamDevice device;
    WebCamTexture texture;

    public RemoteWebCamDevice(WebCamDevice device)
    {
        this.device = device;
    }

    public string name
    {
        get
        {
            return device.name;
        }
    }

    public void StartStream(int width, int height, int fps)
    {
        texture = new WebCamTexture(device.name, width, height, fps);
        texture.Play();
    }

    public void StopStream()
    {
        if (texture == null) return;

        texture.Stop();
    }
}
