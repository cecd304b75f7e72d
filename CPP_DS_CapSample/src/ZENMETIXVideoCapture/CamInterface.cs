/*
 * Builds an unmanaged capture session from the DirectShow device list, then lets the caller pick a
 * device and that device's format by pointer. Create must run first: it allocates the session,
 * every camera and every format list with AllocHGlobal and copies each name and codec as UTF-16.
 * No method here frees these blocks. SetCamera and UpdateFormat only repoint fields inside them.
 */
using System;
using System.Runtime.InteropServices;
using Devices;

namespace ZENMETIXVideoCapture
{
    /// <summary>Builds a capture session from the DirectShow device list, and chooses its device and format.</summary>
    public static unsafe class CamInterface
    {
        public static Capture* Create()
        {
            Capture* capture = (Capture*)Marshal.AllocHGlobal(sizeof(Capture));
            *capture = new Capture();
            int count = VideoDevices.Names.Length;
            capture->DS.Cameras.Count = count;
            capture->DS.Cameras.Items = (Camera*)Marshal.AllocHGlobal(count * sizeof(Camera));
            for (int i = 0; i < count; i++)
            {
                Camera* camera = capture->DS.Cameras[i];
                camera->Name = (char*)Marshal.StringToHGlobalUni(VideoDevices.Names[i]);
                VideoDevices.Format[] formats = VideoDevices.Formats(i);
                camera->Capabilities.Count = formats.Length;
                camera->Capabilities.Items = (CameraCap*)Marshal.AllocHGlobal(formats.Length * sizeof(CameraCap));
                for (int j = 0; j < formats.Length; j++)
                {
                    CameraCap* cap = camera->Capabilities[j];
                    cap->CodecStr = (char*)Marshal.StringToHGlobalUni(formats[j].Codec);
                    cap->Width = formats[j].Width;
                    cap->Height = formats[j].Height;
                    cap->AvgTimePerFrame = formats[j].FrameTime;
                    // ToByteArray writes the first three GUID fields little-endian, so on a
                    // little-endian machine BitConverter reads back the same D1, D2 and D3. The
                    // last eight bytes are copied in order.
                    byte[] guid = formats[j].Subtype.ToByteArray();
                    cap->CodecGuid.D1 = BitConverter.ToUInt32(guid, 0);
                    cap->CodecGuid.D2 = BitConverter.ToUInt16(guid, 4);
                    cap->CodecGuid.D3 = BitConverter.ToUInt16(guid, 6);
                    for (int k = 0; k < 8; k++)
                        cap->CodecGuid.D4[k] = guid[8 + k];
                }
                // Each device starts with its first listed format chosen.
                camera->Format = camera->Capabilities.Items;
            }
            return capture;
        }

        /// <summary>Chooses the device of this name.</summary>
        public static bool SetCamera(Capture* capture, char* name)
        {
            string wanted = new string(name);
            // Names are compared ordinally, and the first equal name wins. With no match, false is
            // returned and DS.Camera keeps its previous value.
            for (int i = 0; i < capture->DS.Cameras.Count; i++)
                if (new string(capture->DS.Cameras[i]->Name) == wanted)
                {
                    capture->DS.Camera = capture->DS.Cameras[i];
                    return true;
                }
            return false;
        }

        /// <summary>Chooses the device's format.</summary>
        public static void UpdateFormat(Camera* camera, CameraCap* cap)
        {
            camera->Format = cap;
        }
    }
}
