// Stand-in for OpenTok's video session: a session for a room that connects and disconnects (no video is sent), raising its events on the phone's UI thread.
using System;
using Android.Host;

namespace Com.Opentok.Android.Session
{
    public class SessionOptions
    {
        public virtual bool UseTextureViews()
        {
            return false;
        }
    }

    public class Session
    {
        readonly string room;

        /// <summary>
        /// The context and options are ignored here, while OpenTok's Session reads its
        /// SessionOptions, for example whether to render video in TextureViews.
        /// </summary>
        public Session(global::Android.Content.Context context, string room, SessionOptions options)
        {
            this.room = room;
        }

        public bool IsConnected { get; private set; }

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public void Connect()
        {
            Device.Post(() =>
            {
                if (!IsConnected)
                {
                    IsConnected = true;
                    Device.Print("video: connected to room " + room);
                    Connected?.Invoke(this, EventArgs.Empty);
                }
            });
        }

        public void Disconnect()
        {
            Device.Post(() =>
            {
                if (IsConnected)
                {
                    IsConnected = false;
                    Device.Print("video: disconnected from room " + room);
                    Disconnected?.Invoke(this, EventArgs.Empty);
                }
            });
        }
    }
}
