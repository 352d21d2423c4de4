/*
 * Wraps every webcam Unity reports when this object is built in a RemoteWebCamDevice, then starts
 * or stops streams by device name. A camera attached later is not in the list.
 */
using UnityEngine;
using System.Collections.Generic;


public class WebCamStreamer
{
    List<RemoteWebCamDevice> devices = new List<RemoteWebCamDevice>();

    public WebCamStreamer()
    {
        foreach(WebCamDevice device in WebCamTexture.devices)
        {
            devices.Add(new RemoteWebCamDevice(device));
        }
    }

    public RemoteWebCamDevice[] Devices
    {
        get
        {
            // Returns a new array on each call, so callers cannot change the internal list.
            return devices.ToArray();
        }
    }

    /// <summary>
    /// The first name match wins. Null means there is no such device, which StartStream reports as
    /// false and StopStream ignores.
    /// </summary>
    RemoteWebCamDevice GetDevice(string deviceName)
    {
        foreach (RemoteWebCamDevice device in devices)
        {
            if (device.name == deviceName) return device;
        }
        return null;
    }

    public bool StartStream(string deviceName, int width, int height, int fps)
    {
        RemoteWebCamDevice device = GetDevice(deviceName);
        if (device == null) return false;

        device.StartStream(width, height, fps);
        return true;
    }

    public void StopStream(string deviceName)
    {
        RemoteWebCamDevice device = GetDevice(deviceName);
        if (device == null) return;
        
        device.StopStream();
    }

    public void OnDisconnect()
    {
        foreach (RemoteWebCamDevice device in devices)
        {
            device.StopStream();
        }
    }
}
