using System;
using System.IO;
using System.Reflection;
using Android.Content.Res;
using Android.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    /// <summary>
    /// A ContentManager that loads raw images from the Content folder at runtime instead of through
    /// the compiled content pipeline.
    /// </summary>
    public class ContentBackup : ContentManager
    {
        Assembly m_assembly;
        AssetManager m_assets;
        GraphicsDevice m_graphicsDevice;

        public ContentBackup(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public Assembly ContentAssembly
        {
            get
            {
                return m_assembly;
            }
            set
            {
                m_assembly = value;
            }
        }

        public GraphicsDevice GraphicsDevice
        {
            get
            {
                return m_graphicsDevice;
            }
            set
            {
                m_graphicsDevice = value;
            }
        }


        /// <summary>
        /// GraphicsDevice must be set before this is called, because Texture2D.FromStream needs a
        /// device. The stream is not disposed here.
        /// </summary>
        public Texture2D LoadTexture(string resourcename)
        {
            Texture2D texture = null;
            m_assets = Android.App.Application.Context.Resources.Assets;
            Stream stream = null;
            // The name is taken relative to the Content folder, so "bird.png" opens
            // "Content/bird.png".
            string file = "Content/"+resourcename;
            stream = TitleContainer.OpenStream(file);
            texture = Texture2D.FromStream(m_graphicsDevice, stream);
            return texture;
        }

        /// <summary>
        /// Clears only the references held here. Textures already loaded stay alive.
        /// </summary>
        public void Close()
        {
            m_assembly = null;
            m_graphicsDevice = null;
        }
    }
}
