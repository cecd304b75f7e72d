namespace AOControl
{
    partial class MaximAutomation
    {
        /// <summary>
        /// Creates MaxIm's application and camera objects, listens to their notifications and starts
        /// the remoting server. Sets both objects or neither, and never throws: false when MaxIm
        /// cannot be reached. A server that cannot start (its port taken) leaves the MaxIm link as
        /// it is.
        /// </summary>
        public bool Connect()
        {
            MaxIm.Application app;
            MaxIm.CCDCamera camera;
            try
            {
                app = new MaxIm.Application();
                camera = new MaxIm.CCDCamera();
                app.Notify += new MaxIm.NotifyEventHandler(App_Notify);
                // All camera objects reach MaxIm's one camera. Removing the handler before adding
                // it keeps it attached once when MaxIm is connected again.
                camera.Notify -= new MaxIm.NotifyEventHandler(Camera_Notify);
                camera.Notify += new MaxIm.NotifyEventHandler(Camera_Notify);
            }
            catch
            {
                return false;
            }

            App = app;
            Camera = camera;
            IsDoingSequence = false;

            ConnectCameraServer();
            return true;
        }

        /// <summary>
        /// A client reached the server and called ConnectClient. It needs nothing more from here:
        /// ConnectClient answers it once this handler has run.
        /// </summary>
        private void remoteObject_ClientConnected(object sender)
        {
        }
    }
}
