/*
 * A dialog that lets the user pick the camera, codec and resolution of an unmanaged capture
 * object, with each choice driving the next. Load fills the camera list and selects the active
 * camera. That selection raises a chain of handlers: the camera handler switches the camera and
 * fills the codecs, the codec handler fills the resolutions, and the resolution handler lists
 * frame rates and applies the matching format. Every list is built by scanning the current
 * camera's Capabilities and keeping each distinct string once. Init must run before the form is
 * shown, because Load dereferences the pointer.
 */
using System;
using System.Windows.Forms;
using ZENMETIXVideoCapture;
using StringUtilities;

namespace CPP_DS_CapSample
{
    public unsafe partial class FormCameraConfiguration : Form
    {
        /// <summary>
        /// Pointer to the capture state; the form only borrows it and stays null until Init.
        /// </summary>
        Capture* capture = null;

        public FormCameraConfiguration()
        {
            InitializeComponent();
        }

        public void Init(Capture* capt)
        {
            capture = capt;
        }

        private void FormCameraConfiguration_Load(object sender, EventArgs e)
        {
            int selectedIndex = -1;

            for (int i = 0; i < capture->DS.Cameras.Count; i++)
            {
                Camera* cam = capture->DS.Cameras[i];
                cameras.Items.Add(new string(cam->Name));

                // Pointer identity decides which entry is the active camera; with no match nothing
                // is selected and the chain never starts.
                if (capture->DS.Camera == cam)
                    selectedIndex = i;
            }

            // Setting SelectedIndex raises camera_SelectedIndexChanged, which cascades through
            // codec and resolution.
            if (selectedIndex > -1)
                cameras.SelectedIndex = selectedIndex;
        }

        private void camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected name is converted for the native call, and the using block disposes the
            // converter once SetCamera and the repopulation finish.
            using (StringConvertor converter = new StringConvertor(cameras.SelectedItem.ToString()))
            {
                CamInterface.SetCamera(capture, converter.BSTRCopy);

                PopulateCodecList();

                // If the camera has no capabilities, no index is set, so the resolution and FPS
                // lists are left as they were.
                if (codecs.Items.Count > 0)
                    codecs.SelectedIndex = 0;
            }
        }

        private void codec_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateResolutionList();

            if (resolutions.Items.Count > 0)
                resolutions.SelectedIndex = 0;
        }

        private void resolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateFPSList();

            string codec = null;
            string resolution = null;
            // UpdateFormat is called once for every capability that matches both the selected
            // codec and the resolution text, in list order.
            for (int i = 0; i < capture->DS.Camera->Capabilities.Count; i++)
            {
                CameraCap* cap = capture->DS.Camera->Capabilities[i];
                codec = new string(cap->CodecStr);

                if (codec == codecs.SelectedItem.ToString())
                {
                    resolution = GetResolutionString(cap->Width, cap->Height);

                    if (resolutions.SelectedItem.ToString() == resolution)
                    {
                        CamInterface.UpdateFormat(capture->DS.Camera, cap);
                    }
                }
            }
        }

        private void PopulateCodecList()
        {
            codecs.Items.Clear();

            for (int i = 0; i < capture->DS.Camera->Capabilities.Count; i++)
            {
                CameraCap* cap = capture->DS.Camera->Capabilities[i];
                string codec = new string(cap->CodecStr);

                // Several capabilities share a codec, so Contains keeps one entry each, in
                // first-seen order.
                if (!codecs.Items.Contains(codec))
                    codecs.Items.Add(codec);
            }
        }

        private void PopulateResolutionList()
        {
            resolutions.Items.Clear();

            string codec = null;
            string resolution = null;
            for (int i = 0; i < capture->DS.Camera->Capabilities.Count; i++)
            {
                CameraCap* cap = capture->DS.Camera->Capabilities[i];
                codec = new string(cap->CodecStr);

                if (codec == codecs.SelectedItem.ToString())
                {
                    // Builds the GUID text: D1, D2 and D3 in unpadded hex, then the eight D4 bytes
                    // as two digits each. The box ends up showing the last matching capability.
                    string data4 = "";
                    for (int j = 0; j < 8; j++)
                        data4 += string.Format("{0:x2}", cap->CodecGuid.D4[j]);

                    textBoxCodec.Text = string.Format("{0:x}", cap->CodecGuid.D1) + "-" +
                                        string.Format("{0:x}", cap->CodecGuid.D2) + "-" +
                                        string.Format("{0:x}", cap->CodecGuid.D3) + "-" +
                                        data4;

                    resolution = GetResolutionString(cap->Width, cap->Height);

                    if (!resolutions.Items.Contains(resolution))
                        resolutions.Items.Add(resolution);
                }
            }
        }

        private void PopulateFPSList()
        {
            listBoxFPS.Items.Clear();

            string codec = null;
            string resolution = null;
            float FPS;
            string FPSstring;

            for (int i = 0; i < capture->DS.Camera->Capabilities.Count; i++)
            {
                CameraCap* cap = capture->DS.Camera->Capabilities[i];
                codec = new string(cap->CodecStr);

                if (codec == codecs.SelectedItem.ToString())
                {
                    resolution = GetResolutionString(cap->Width, cap->Height);

                    if (resolutions.SelectedItem.ToString() == resolution)
                    {
                        // Frame time is divided into 10,000,000, e.g. 333333 gives 30.00003, shown
                        // as "30 fps"; zero or negative values are skipped, which avoids a
                        // division by zero.
                        FPS = cap->AvgTimePerFrame;

                        if (FPS > 0)
                        {
                            FPS = (float)(10000000d / FPS);
                            FPSstring = Math.Round(FPS, 1).ToString() + " fps";
                            if (!listBoxFPS.Items.Contains(FPSstring))
                                listBoxFPS.Items.Add(FPSstring);
                        }
                    }
                }
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private string GetResolutionString(int width, int height)
        {
            String str;
            // Gives e.g. "640 x 480"; the resolution list and both handlers compare this exact
            // text, so the format must stay identical everywhere.
            str = width.ToString() + " x " + height.ToString();
            return str;
        }
    }
}
