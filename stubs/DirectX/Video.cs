// Stand-in for Microsoft.DirectX.AudioVideoPlayback.Video (Managed DirectX), used by fCustomerDisplay's
// slideshow. A renderer can't run here, so this plain player draws nothing: it opens the file, reads the
// frame size and length from an AVI file's main header (other formats give an empty size, which the
// slideshow skips), and plays by keeping time until the length has passed or Stop is called.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        private readonly Stopwatch m_Clock = new Stopwatch();
        private bool m_bDisposed;

        public Video(string fileName)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                ReadAviHeader(reader);
            }
            Audio = new Audio();
        }

        /// <summary>The control the video is shown in.</summary>
        public Control Owner { get; set; }

        /// <summary>The frame size the file gives (empty when the file is not an AVI file).</summary>
        public Size DefaultSize { get; private set; }

        /// <summary>Length in seconds.</summary>
        public double Duration { get; private set; }

        public Audio Audio { get; private set; }

        public bool Playing
        {
            get { return m_Clock.IsRunning && m_Clock.Elapsed.TotalSeconds < Duration; }
        }

        public void Play()
        {
            CheckNotDisposed();
            m_Clock.Restart();
        }

        public void Stop()
        {
            CheckNotDisposed();
            m_Clock.Reset();
        }

        public void Dispose()
        {
            m_Clock.Reset();
            Owner = null;
            m_bDisposed = true;
        }

        private void CheckNotDisposed()
        {
            if (m_bDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        // RIFF "AVI " file: the first list ("hdrl") begins with the "avih" chunk, whose fields are
        // microseconds per frame, then (at 16) the frame count, and (at 32/36) width and height.
        private void ReadAviHeader(BinaryReader reader)
        {
            if (reader.BaseStream.Length < 88 || new string(reader.ReadChars(4)) != "RIFF")
            {
                return;
            }
            reader.ReadInt32();
            if (new string(reader.ReadChars(4)) != "AVI " || new string(reader.ReadChars(4)) != "LIST")
            {
                return;
            }
            reader.ReadInt32();
            if (new string(reader.ReadChars(4)) != "hdrl" || new string(reader.ReadChars(4)) != "avih")
            {
                return;
            }
            reader.ReadInt32();
            uint microSecondsPerFrame = reader.ReadUInt32();
            reader.ReadBytes(12);
            uint totalFrames = reader.ReadUInt32();
            reader.ReadBytes(12);
            int width = reader.ReadInt32();
            int height = reader.ReadInt32();
            DefaultSize = new Size(width, height);
            Duration = totalFrames * (double)microSecondsPerFrame / 1000000.0;
        }
    }

    /// <summary>The sound track of a Video; Volume in hundredths of a decibel (0 loudest, -10000 silent).</summary>
    public class Audio
    {
        public int Volume { get; set; }
    }
}
